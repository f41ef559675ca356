using BYUtility;
using TelmeLio;
using ZENRETIXFileUtilities;
using BririVio;
using NorleTro;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public partial class ne_nssrs_title_one_template : System.Web.UI.Page
{
    public const string PRESCHOOL = "1";
    public const string KINDERGARTEN = "2";

    public const string PK = "PK";
    /// <summary>
    /// Refilled on every request, postbacks included, because Page_Load assigns it before the
    /// IsPostBack check.
    /// </summary>
    private DataTable dt_days = new DataTable();

    protected void Page_Load(object sender, EventArgs e)
    {
        // ScriptManager.GetCurrent returns null when the page has no ScriptManager, so the
        // registration below depends on one being present on the page.
        ScriptManager ScriptMGR = ScriptManager.GetCurrent(Page);
        dt_days = PrireTia.Common.LoadDays();

        //Register btn_create_file for a regular postback
        ScriptMGR.RegisterPostBackControl(btn_create_file);

        // Everything inside this block runs only on the first request; later postbacks keep
        // control state from view state.
        if (!IsPostBack)
        {

            if (Lic_Specs.LoggedIntoDistrict() == false)
            {
                this.pnl_notindistrict.Visible = true;
                this.pnl_indistrict.Visible = false;
            }
            else
            {
                this.pnl_notindistrict.Visible = false;
                this.pnl_indistrict.Visible = true;
                return;
            }




            //--Get the Users Privilege
            CurrentUserSettings.GetCurrentUserPriv(7);

            //--setup txt_find for onkeypup events.
            string inClientID = this.txt_find.ClientID.ToString();
            string listBoxClientID = this.lbox_student_names.ClientID.ToString();

            // Both rendered client IDs are passed because ListBoxFind runs in the browser and can
            // only find the text box and list box by the IDs that ASP.NET generates.
            this.txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + inClientID + "' , '" + listBoxClientID + "');");

            this.lbl_error.Visible = false;

            // Sets placeholder visibility for the mode that rbl_select currently holds, so the
            // first render matches the default radio choice.
            LoadSelect_init();

            this.btn_create_file.Visible = true;  // update visibility of the create file button each time the page is loaded
            this.btn_create_file.Enabled = true;

            // Get School Data
            LoadSchoolData();
        }

    }

    //--Only a number may be placed into the SQL text; anything else becomes NULL
    private static string SqlNumber(string value)
    {
        // Shared by every query on this page that places user or list values directly into the SQL
        // text.
        decimal number;
        // NumberStyles.Number with the invariant culture accepts a sign, a decimal point, commas
        // as thousands separators and surrounding spaces. For example, "1,250" becomes 1250 and "
        // 42 " becomes 42, while "12a", an empty string or null fail.
        if (decimal.TryParse(value, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out number))
        {
            return number.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        // NULL in BETWEEN, IN or = makes that comparison unknown, so a bad bound selects no
        // students instead of breaking the statement.
        return "NULL";
    }

    /// <summary>
    /// Posts back fully rather than by partial update, because Page_Load registers btn_create_file
    /// as a postback control; the download headers below need a full response. Nothing is sent when
    /// the query returns no students.
    /// </summary>
    protected void Create_File(object sender, EventArgs e)
    {

        //--Get the Users Privilege
        CurrentUserSettings.GetCurrentUserPriv(7);


        //****************** NSSRS File

        //--School Year Dates
        int schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // A school year of N yields the text (N+1)-06-30, which is written twice on every output
        // line. A missing session value converts to 0, giving 1-06-30.
        string endOfSchoolYear = Convert.ToString(schoolyear + 1) + "-06-30";

        string str_grade_from = this.ddl_grade_from.SelectedValue;
        string str_grade_to = this.ddl_grade_to.SelectedValue;

        string str_student_from = this.txt_student_from.Text;
        string str_student_to = this.txt_student_to.Text;

        string str_advisor_from = this.txt_advisor_from.Text;
        string str_advisor_to = this.txt_advisor_to.Text;

        string str_districtNum = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(6, '0');
        // The district number is left-padded to six characters and split two and four: "123"
        // becomes "000123" and then "00-0123". A number longer than six characters keeps only its
        // first six in this form.
        string str_districtNum_Dash = str_districtNum.Substring(0, 2) + "-" + str_districtNum.Substring(2, 4);

        string str_buildingNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        //--Set up file name and location
        string fileDate = DateTime.Now.Date.Year.ToString().PadLeft(4, '0') + DateTime.Now.Date.Month.ToString().PadLeft(2, '0') + DateTime.Now.Date.Day.ToString().PadLeft(2, '0');
        // Hours and minutes are zero-padded in 24-hour form, so the file name carries yyyyMMdd
        // directly followed by HHmm.
        string fileTime = DateTime.Now.TimeOfDay.Hours.ToString().PadLeft(2, '0') + DateTime.Now.TimeOfDay.Minutes.ToString().PadLeft(2, '0');
        // The name uses the dashed district number, for example 00-0123_TITLE1_PROGRAMS_ followed
        // by the twelve date and time digits and .tab.
        string tab_output_file = str_districtNum_Dash + "_TITLE1_PROGRAMS_" + fileDate + fileTime + ".tab";

        //** Temp path for student file
        string sw_path = System.IO.Path.GetTempFileName();

        // Table names are resolved per school year by SqlTableDefinitions, so the query reads the
        // student table of the year currently in effect.
        string stu_table_name = SqlTableDefinitions.GetAYearTablename("Students");

        DataTable dt = new DataTable();

        //*************** Load the Students
        string str_StudentIDSubList = "";
        string studentid;


        // The comma list is built only from the hand-picked list of mode R; the other modes read
        // their bounds from text boxes or dropdowns.
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                // A non-numeric list value becomes NULL inside the IN list and matches no student.
                studentid = SqlNumber(lbox_student_sub.Items[i].Value);



                str_StudentIDSubList += studentid + ",";
            }

            // Drops the trailing comma, so "12,57," becomes "12,57". This is reached only when at
            // least one item was appended, so the string is never empty here.
            str_StudentIDSubList = str_StudentIDSubList.Remove(str_StudentIDSubList.Length - 1, 1);

        }

        string str_capture_date = "";

        // Called again here rather than reusing a stored result, because the page keeps no school
        // data between requests.
        DataTable dt_school_data = LoadSchoolData();

        if (dt_school_data.Rows.Count > 0)
        {
            // Only the first school-data line supplies the capture year.
            str_capture_date = dt_school_data.Rows[0]["YR_CAPTURE"].ToString();
        }

        // Empty both when the school data has no lines and when the first line has a blank
        // YearCapture. In either case an alert is shown and no file is produced.
        if (str_capture_date.Length <= 0)
        {
            // The final false tells ASP.NET not to add script tags, because the string already
            // contains its own script element.
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "SetEndOfYearDayNumber",
                "<script language='javascript'>alert('The end of year day number is not set.  Please set this on Edit - Edit School Data.'); </script>", false);

            return;
        }


        // Each mode below replaces the default filter and ordering. The Grade < 98 condition is
        // appended in every mode, so grade codes of 98 and above are never exported.
        string str_SelectBy = this.rbl_select.SelectedValue;

        string whereStmt = "";
        // REPLACE strips apostrophes before sorting, so a surname containing one sorts as if it
        // had none. The four quotes in the C# literal produce the SQL literal for a single quote.
        string orderByStmt = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";  // Order by L, F, Middle name is default for all selection methods
        string subSearchWhereStmt = " AND s.Grade < 98 ";
        switch (str_SelectBy)
        {
            //--Sequential
            case "S":
                // BETWEEN is inclusive at both ends; a from value larger than the to value selects
                // nothing.
                whereStmt = "AND s.StudentID BETWEEN " + SqlNumber(str_student_from) +
                            " AND " + SqlNumber(str_student_to) + " " + subSearchWhereStmt;
                orderByStmt = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;

            //--Random
            case "R":
                whereStmt = "AND s.StudentID IN (" + str_StudentIDSubList + ") " + subSearchWhereStmt;
                // FIND_IN_SET returns each ID's position in the comma list, so the file follows
                // the order in which names were added to lbox_student_sub.
                orderByStmt = "ORDER BY FIND_IN_SET(s.StudentID, '" + str_StudentIDSubList + "');";
                break;

            //--Grade 
            case "G":
                // Grades are compared as numbers, so the dropdown values must be numeric;
                // otherwise SqlNumber turns them into NULL and no student matches.
                whereStmt = "AND s.Grade BETWEEN " + SqlNumber(str_grade_from) +
                            " AND " + SqlNumber(str_grade_to) + "  " + subSearchWhereStmt;
                orderByStmt = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;

            //--Advisor
            case "A":
                whereStmt = "AND s.Homeroom BETWEEN " + SqlNumber(str_advisor_from) +
                            " AND " + SqlNumber(str_advisor_to) + " " + subSearchWhereStmt;
                // Advisor mode groups rows by homeroom number before the name order.
                orderByStmt = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;

            // Reached by ALL and by any other value; only the grade limit is applied, with the
            // default name order.
            default:
                whereStmt = subSearchWhereStmt;
                break;
        }

        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
           "SELECT " +
           "  s.StuRefNum, " + // 1
           "  s.GeneralStateID, " + // 2
           "  s.BuildingNumber, " + // 3
           "  s.StudentID, " + // 4
           "  s.FirstName, " + // 5
           "  s.MiddleName, " + // 6
           "  s.LastName, " + // 7
           "  Date_Format(s.DateOfBirth, '%Y-%m-%d') AS BirthDate, " + // 8
           "  CAST(s.Grade AS CHAR) AS StuGrade, " + // 9
           "  CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS StuKindGrp, " + // 10
           "  CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, " + // 11
           "  s.AttendingDistrictStr, " + // 12
           "  s.Gender, " + // 13
           "  s.IsMember, " + // 14
           "  s.IsTitle1EarlyChildEducation, " + // 15
           "  s.IsTitle1Science, " + // 16
           "  s.IsTitle1SocialStudy, " + // 17
           "  s.IsTitle1SocialWork, " + // 18
           "  s.IsTitle1GuidanceCounseling, " + // 19
           "  s.IsTitle1Dental, " + // 20
           "  s.IsTitle1VocCar, " + // 21
           "  s.IsTitle1Other, " + // 22
           "  s.IsTitle1Math, " + // 23
           "  s.MN_TitleOneParticipation " + // 24
           "FROM " + stu_table_name + " s " +
           " WHERE s.DbBuildingNumber = " + str_buildingNum  // Building
           + " AND (s.IsTitle1EarlyChildEducation=1 " +
           " OR s.IsTitle1Science=1 " +
           " OR s.IsTitle1SocialStudy=1 " +
           " OR s.IsTitle1SocialWork=1 " +
           " OR s.IsTitle1GuidanceCounseling=1 " +
           " OR s.IsTitle1Dental=1 " +
           " OR s.IsTitle1VocCar=1 " +
           " OR s.IsTitle1Other=1 " +
           " OR s.IsTitle1Math=1 " +
           " OR s.MN_TitleOneParticipation=1) "
           + whereStmt + orderByStmt);          //--Sort by Last Name, First Name, Middle Name

        //Declare counters, etc., out of the loop

        string tab_delimiter = "\t";
        // Declared once outside the loop; every field is reassigned for each row before it is
        // written, so no value carries over from the previous student.
        string str_AttendingDistrict = "";
        string studentStateID = "";
        string isTitleOneEarlyChildhood = "";
        string isTitleOneScience = "";
        string isTitleOneSocialStudies = "";
        string isTitleOneVocational = "";
        string isTitleOneSocialWork = "";
        string isTitleOneGuidance = "";
        string isTitleOneDental = "";
        string isTitleOneMath = "";
        string isTitleOneOther = "";
        string isParticipating = "";

        int int_IsTitle1EarlyChildEducation = 0;
        int int_IsTitle1Science = 0;
        int int_IsTitle1SocialStudy = 0;
        int int_IsTitle1SocialWork = 0;
        int int_IsTitle1GuidanceCounseling = 0;
        int int_IsTitle1Dental = 0;
        int int_IsTitle1VocCar = 0;
        int int_IsTitle1Math = 0;
        int int_IsTitle1Other = 0;
        int int_MN_TitleOneParticipation = 0;

        if (dt.Rows.Count > 0)
        {

            // FileMode.Create truncates the empty file that GetTempFileName has already created at
            // that path.
            StreamWriter stw_student_file = new StreamWriter(new FileStream(sw_path,
            FileMode.Create));



            for (int i = 0; i < dt.Rows.Count; i++)
            {
                //--Student State ID
                studentStateID = dt.Rows[i]["GeneralStateID"].ToString();

                //--Attending District - resident
                str_AttendingDistrict = Convert.ToString(dt.Rows[i]["AttendingDistrictStr"]);

                //--Building code (3 digits)
                string str_strAttendingBldg = Convert.ToString(dt.Rows[i]["BuildingNumber"]).PadLeft(3, '0');



                //**********************************************************
                //--Is Participating in Title I Early Childhood
                //**********************************************************
                int_IsTitle1EarlyChildEducation = 0;

                //--Handle null data
                if (dt.Rows[i]["IsTitle1EarlyChildEducation"].ToString() != null &&
                    dt.Rows[i]["IsTitle1EarlyChildEducation"].ToString() != "")
                {
                    int_IsTitle1EarlyChildEducation = Convert.ToInt16(dt.Rows[i]["IsTitle1EarlyChildEducation"]);

                }

                // Any positive flag is written as "1", and 0 or NULL as "2"; for example, a stored
                // 1 gives "1" and a missing value gives "2". Each program field below follows this
                // rule.
                isTitleOneEarlyChildhood = int_IsTitle1EarlyChildEducation > 0 ? "1" : "2";



                //**********************************************************
                //--Is Participating in Title I Vocational
                //**********************************************************
                int_IsTitle1VocCar = 0;

                //--Handle null data
                if (dt.Rows[i]["IsTitle1VocCar"].ToString() != null &&
                    dt.Rows[i]["IsTitle1VocCar"].ToString() != "")
                {
                    int_IsTitle1VocCar = Convert.ToInt16(dt.Rows[i]["IsTitle1VocCar"]);
                }

                isTitleOneVocational = int_IsTitle1VocCar > 0 ? "1" : "2";



                //**********************************************************
                //--Is Participating in Title I Dental
                //**********************************************************
                int_IsTitle1Dental = 0;
                //--Handle null data
                if (dt.Rows[i]["IsTitle1Dental"].ToString() != null &&
                    dt.Rows[i]["IsTitle1Dental"].ToString() != "")
                {
                    int_IsTitle1Dental = Convert.ToInt16(dt.Rows[i]["IsTitle1Dental"]);

                }

                isTitleOneDental = int_IsTitle1Dental > 0 ? "1" : "2";



                //**********************************************************
                //--Is Participating in Title I Science
                //**********************************************************
                int_IsTitle1Science = 0;
                //--Handle null data
                if (dt.Rows[i]["IsTitle1Science"].ToString() != null &&
                    dt.Rows[i]["IsTitle1Science"].ToString() != "")
                {
                    int_IsTitle1Science = Convert.ToInt16(dt.Rows[i]["IsTitle1Science"]);

                }

                isTitleOneScience = int_IsTitle1Science > 0 ? "1" : "2";



                //**********************************************************
                //--Is Participating in Title I Social Studies
                //**********************************************************
                int_IsTitle1SocialStudy = 0;
                //--Handle null data
                if (dt.Rows[i]["IsTitle1SocialStudy"].ToString() != null &&
                    dt.Rows[i]["IsTitle1SocialStudy"].ToString() != "")
                {
                    int_IsTitle1SocialStudy = Convert.ToInt16(dt.Rows[i]["IsTitle1SocialStudy"]);

                }

                isTitleOneSocialStudies = int_IsTitle1SocialStudy > 0 ? "1" : "2";



                //************************************************************
                //--Is Participating in Title I Guidance/Counseling
                //***********************************************************
                int_IsTitle1GuidanceCounseling = 0;
                //--Handle null data
                if (dt.Rows[i]["IsTitle1GuidanceCounseling"].ToString() != null &&
                    dt.Rows[i]["IsTitle1GuidanceCounseling"].ToString() != "")
                {
                    int_IsTitle1GuidanceCounseling = Convert.ToInt16(dt.Rows[i]["IsTitle1GuidanceCounseling"]);

                }

                isTitleOneGuidance = int_IsTitle1GuidanceCounseling > 0 ? "1" : "2";



                //**********************************************************
                //--Is Participating in Title I Social Work
                //**********************************************************
                int_IsTitle1SocialWork = 0;
                //--Handle null data
                if (dt.Rows[i]["IsTitle1SocialWork"].ToString() != null &&
                    dt.Rows[i]["IsTitle1SocialWork"].ToString() != "")
                {
                    int_IsTitle1SocialWork = Convert.ToInt16(dt.Rows[i]["IsTitle1SocialWork"]);

                }

                isTitleOneSocialWork = int_IsTitle1SocialWork > 0 ? "1" : "2";



                //**********************************************************
                //--Is Participating in Title I Math
                //**********************************************************
                int_IsTitle1Math = 0;
                //--Handle null data
                if (dt.Rows[i]["IsTitle1Math"].ToString() != null &&
                    dt.Rows[i]["IsTitle1Math"].ToString() != "")
                {
                    int_IsTitle1Math = Convert.ToInt16(dt.Rows[i]["IsTitle1Math"]);

                }

                isTitleOneMath = int_IsTitle1Math > 0 ? "1" : "2";




                //**********************************************************
                //--Is Participating in Title I Reading
                //**********************************************************
                int_MN_TitleOneParticipation = 0;
                //--Handle null data
                if (dt.Rows[i]["MN_TitleOneParticipation"].ToString() != null &&
                    dt.Rows[i]["MN_TitleOneParticipation"].ToString() != "")
                {
                    int_MN_TitleOneParticipation = Convert.ToInt16(dt.Rows[i]["MN_TitleOneParticipation"]);

                }

                // Taken from MN_TitleOneParticipation and written as the fifth field of the line,
                // ahead of the subject flags.
                isParticipating = int_MN_TitleOneParticipation > 0 ? "1" : "2";




                //**********************************************************
                //--Is Participating in Title I OTHER
                //**********************************************************
                int_IsTitle1Other = 0;
                //--Handle null data
                if (dt.Rows[i]["IsTitle1Other"].ToString() != null &&
                    dt.Rows[i]["IsTitle1Other"].ToString() != "")
                {
                    int_IsTitle1Other = Convert.ToInt16(dt.Rows[i]["IsTitle1Other"]);

                }

                isTitleOneOther = int_IsTitle1Other > 0 ? "1" : "2";



                //**********************************************************
                //--Build new output
                //**********************************************************
                StringBuilder strbldr_output = new StringBuilder();
                // Field layout by position: 1 attending district, 2 and 4 end of school year, 3
                // state ID, 5 participation, 6 math, 7 science, 8 social studies, 9 to 11 empty,
                // 12 guidance, 13 dental, 14 to 19 empty, 20 early childhood, 21 vocational, 22
                // other. The runs of bare tabs create the empty fields, so adding or removing one
                // shifts every later field.
                strbldr_output.Append(str_AttendingDistrict);
                strbldr_output.Append(tab_delimiter);
                strbldr_output.Append(endOfSchoolYear);
                strbldr_output.Append(tab_delimiter);
                strbldr_output.Append(studentStateID);
                strbldr_output.Append(tab_delimiter);
                strbldr_output.Append(endOfSchoolYear);
                strbldr_output.Append(tab_delimiter);
                strbldr_output.Append(isParticipating);
                strbldr_output.Append(tab_delimiter);
                strbldr_output.Append(isTitleOneMath);
                strbldr_output.Append(tab_delimiter);
                strbldr_output.Append(isTitleOneScience);
                strbldr_output.Append(tab_delimiter);
                strbldr_output.Append(isTitleOneSocialStudies);
                strbldr_output.Append(tab_delimiter);
                // Together with the preceding tab, these three give fields 9 to 11 as empty.
                strbldr_output.Append(tab_delimiter);
                strbldr_output.Append(tab_delimiter);
                strbldr_output.Append(tab_delimiter);
                strbldr_output.Append(isTitleOneGuidance);
                strbldr_output.Append(tab_delimiter);
                strbldr_output.Append(isTitleOneDental);
                strbldr_output.Append(tab_delimiter);
                // With the tab after dental, these six give seven tabs, leaving fields 14 to 19
                // empty before early childhood in field 20.
                strbldr_output.Append(tab_delimiter);
                strbldr_output.Append(tab_delimiter);
                strbldr_output.Append(tab_delimiter);
                strbldr_output.Append(tab_delimiter);
                strbldr_output.Append(tab_delimiter);
                strbldr_output.Append(tab_delimiter);
                strbldr_output.Append(isTitleOneEarlyChildhood);
                strbldr_output.Append(tab_delimiter);
                strbldr_output.Append(isTitleOneVocational);
                strbldr_output.Append(tab_delimiter);
                strbldr_output.Append(isTitleOneOther);
                strbldr_output.Append(tab_delimiter);
                strbldr_output.Append(tab_delimiter);
                strbldr_output.Append(tab_delimiter);
                // From school year 2013, four more tabs follow "other", so social work lands in
                // field 27 with a trailing tab after it. Earlier years end the line after three
                // tabs, and social work is not written.
                if (schoolyear >= 2013)
                {
                    strbldr_output.Append(tab_delimiter);
                    strbldr_output.Append(tab_delimiter);
                    strbldr_output.Append(isTitleOneSocialWork);
                    strbldr_output.Append(tab_delimiter);
                }

                // Lines end in CRLF whatever the server platform.
                strbldr_output.Append("\r\n");
                stw_student_file.Write(strbldr_output.ToString());
            }
            // Closing flushes the writer and releases the temp file, so it can be read back and
            // deleted below.
            stw_student_file.Close();


            //--Create and post the file to be downloaded
            FileInfo student_file = new FileInfo(sw_path);

            // Clears any page output already buffered, so the download contains only the file
            // content.
            Response.Clear();

            // The attachment disposition makes the browser save the response under tab_output_file
            // instead of displaying it.
            Response.AppendHeader("content-disposition", "attachment;filename=" + tab_output_file);
            Response.ContentType = "application/octet-stream";
            Response.WriteFile(student_file.FullName);
            // Flush sends the file content to the client before the temp file is deleted on the
            // next line.
            Response.Flush();
            student_file.Delete();
            // Response.End stops the rest of the page lifecycle, so no page markup is appended to
            // the download.
            Response.End();

        }

    }

    /// <summary>
    /// Uses the KindergartenGroup value as a line number in the year and building school-data table
    /// and translates that line's SchoolGradeData01 through the placement code table.
    /// </summary>
    protected string GetGradeLevelPlacement(string str_KindergartenGroup)
    {
        string school_file_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string grade_level_placement_table_name = "Static_GradeLevelPlacementCodes_NE";
        string str_the_grade_level_placement = "";

        string str_sql_load_gradelevel =
                "Select s.LineNumber, " +
                " s.GradeLevel, " +
                " s.SchoolGradeData01, " +
                " sg.GradeID as GRADE_LEVEL_PLACEMENT FROM " + school_file_table_name + " s " +
                " LEFT JOIN " + grade_level_placement_table_name + " sg " +
                " ON sg.GradeCode = s.SchoolGradeData01 " +
                " WHERE s.LineNumber = " + SqlNumber(str_KindergartenGroup) + ";";

        // The LEFT JOIN keeps the school line even when its code is missing from the code table;
        // GRADE_LEVEL_PLACEMENT is then NULL and converts to an empty string.
        DataTable dt_grade_level = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_sql_load_gradelevel);


        if (dt_grade_level.Rows.Count > 0)
        {
            str_the_grade_level_placement = dt_grade_level.Rows[0]["GRADE_LEVEL_PLACEMENT"].ToString();

        }
        else
        {
            // "KG" is returned only when no school-data line has that number; a non-numeric group
            // becomes NULL in SQL and also lands here.
            str_the_grade_level_placement = "KG";
        }


        return str_the_grade_level_placement;
    }

    /// <summary>
    /// Returns the date of a day number as yyyy-MM-dd from the current year's DayNames table.
    /// </summary>
    protected string GetDateForDayNum(string in_day_num)
    {
        string dayNames_table_Name = SqlTableDefinitions.GetAYearTablename("DayNames");
        DataTable dataTableTmp;
        dataTableTmp = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT DayNumber , " +
              "Date_Format(DayDate, '%Y-%m-%d') AS DayDate , " +
              " CAST(DayName(DayDate) AS CHAR) AS DayName " +
            " FROM " + dayNames_table_Name +
            "  WHERE DayNumber = " + SqlNumber(in_day_num) + ";");

        string str_date = "";

        // Exactly one match is required; no match or several matches return an empty string.
        if (dataTableTmp.Rows.Count == 1)
        {
            str_date = dataTableTmp.Rows[0]["DayDate"].ToString();

        }

        return str_date;
    }

    /// <summary>
    /// Renders every row as tab-separated values with CRLF endings and no header line. For example,
    /// a two-column row holding "a" and "b" becomes "a\tb\r\n". DBNull cells become empty strings
    /// through Convert.ToString.
    /// </summary>
    protected StringBuilder loadSB(DataTable dt)
    {
        int colCount = dt.Columns.Count;
        int rowCount = dt.Rows.Count;
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < rowCount; i++)
        {
            for (int j = 0; j < colCount; j++)
            {
                sb.Append(Convert.ToString(dt.Rows[i][j]));
                if ((j + 1) < colCount)
                {
                    sb.Append("\t");
                }
            }

            sb.Append("\r\n");
        }


        return sb;
    }

    /// <summary>
    /// Returns one string row per school-data line, with the columns LINE_NUMB, GRADE, YR_CAPTURE
    /// and CAPTURE_DATE. Create_File reads YR_CAPTURE from row 0.
    /// </summary>
    protected DataTable LoadSchoolData()
    {
        string school_file_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string grade_level_table_name = "static_kindergartengroups";

        string str_SQL_School =
               "SELECT s.LineNumber,  s.GradeLevel,  s.SchoolGradeData01,  s.ThirdFridayDate,  s.YearCapture" +
               " FROM " + school_file_table_name + " s; ";

        // SELECT * makes the column order of static_kindergartengroups significant, because the
        // grade is read by position below.
        string str_SQL_GradeLevel = "SELECT * FROM " + grade_level_table_name + " ;";

        DataTable dt_school = new DataTable();
        dt_school = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_SQL_School);

        DataTable dt_grade_level = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_SQL_GradeLevel);

        //--Build a new DataTable with updated Grade Level values.  To be used below
        DataTable modDT = new DataTable();
        //--Define Columns
        DataColumn dc;
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "LINE_NUMB";
        modDT.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "GRADE";
        modDT.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "YR_CAPTURE";
        modDT.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CAPTURE_DATE";
        modDT.Columns.Add(dc);

        //*****************************************
        //--Finished defining columns.
        //*****************************************


        DataTable data_out = modDT.Clone();



        //--The first seven lines take their grade from the kindergarten groups table
        for (int i = 0, j = dt_school.Rows.Count; i < j; i++)
        {
            // Rows are added in step with the school-data lines, so index i refers to the same
            // line in both tables.
            data_out.Rows.Add(data_out.NewRow());
            data_out.Rows[i]["LINE_NUMB"] = Convert.ToString(dt_school.Rows[i]["LineNumber"]);

            if (i < 7)
            {
                data_out.Rows[i]["GRADE"] = Convert.ToString(dt_grade_level.Rows[i][1]);
            }
            else
            {
                //--Use Current Grade Level.
                data_out.Rows[i]["GRADE"] = Convert.ToString(dt_school.Rows[i]["GradeLevel"]);
            }

            // Kept as text; an empty value here is what makes Create_File stop with the
            // end-of-year alert.
            data_out.Rows[i]["YR_CAPTURE"] = Convert.ToString(dt_school.Rows[i]["YearCapture"]);
            data_out.Rows[i]["CAPTURE_DATE"] = dt_school.Rows[i]["ThirdFridayDate"].ToString();

        }




        return data_out;
    }

    /// <summary>
    /// Binds all student names of the building with StudentID as the item value, and that value is
    /// later used as the ID in mode R.
    /// </summary>
    protected void LoadStudents()
    {
        //--Load the Students
        this.lbox_student_names.DataTextField = "FullName";
        this.lbox_student_names.DataValueField = "StudentID";
        DataTable dtTemp = new DataTable();

        dtTemp = Student.LoadStudentNamesBuilding(true, true, true);

        this.lbox_student_names.DataSource = dtTemp;
        this.lbox_student_names.DataBind();
    }

    protected void txt_day_OnTextChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Unlike GetDateForDayNum, this returns the first date whenever one or more rows match.
    /// </summary>
    protected string GetDayNumberDateFromDayNumber(string day_number)
    {
        string dayNames_table_Name = SqlTableDefinitions.GetAYearTablename("DayNames");

        string str_date_of_day_number = "";

        //--Grab the date from DayNames for the specified day number.
        DataTable dt_day_num_date = new DataTable();
        dt_day_num_date = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
        "SELECT " +
        "DayNumber, " +
        "Date_Format(DayDate, '%Y-%m-%d') AS DayDate" +
        " FROM " + dayNames_table_Name + " WHERE DayNumber = " + SqlNumber(day_number) + ";");

        if (dt_day_num_date.Rows.Count > 0)
        {
            str_date_of_day_number = dt_day_num_date.Rows[0]["DayDate"].ToString();
        }

        return str_date_of_day_number;


    }

    /// <summary>
    /// Both dropdowns are bound to the same grade list. "From" starts at the first grade and "to"
    /// at the last, so the default range covers every grade the building returns.
    /// </summary>
    protected void LoadGrades_init()
    {
        DataTable dtTemp = new DataTable();

        dtTemp = Student.LoadGradesBuilding();

        this.ddl_grade_from.DataTextField = "Grade";
        this.ddl_grade_from.DataValueField = "Grade";

        this.ddl_grade_from.DataSource = dtTemp;
        this.ddl_grade_from.DataBind();

        this.ddl_grade_from.SelectedIndex = 0;




        this.ddl_grade_to.DataTextField = "Grade";
        this.ddl_grade_to.DataValueField = "Grade";

        this.ddl_grade_to.DataSource = dtTemp;
        this.ddl_grade_to.DataBind();
        this.ddl_grade_to.SelectedIndex = (this.ddl_grade_to.Items.Count - 1);
    }

    /// <summary>
    /// Re-running the setup on every mode change also clears the range inputs, the picked list and
    /// the error state of the previous mode.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSelect_init();
    }

    /// <summary>
    /// Appends a copy of the clicked name to the picked list; picking the same student twice adds a
    /// duplicate item.
    /// </summary>
    protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {

        ListItem li = new ListItem();

        li.Value = this.lbox_student_names.SelectedItem.Value;
        li.Text = this.lbox_student_names.SelectedItem.Text;

        //--Adding an item from the item collection
        this.lbox_student_sub.Items.Add(li);

        this.lbox_student_sub.DataBind();
    }

    /// <summary>
    /// ListItemCollection.Remove matches by value and text, so the new item removes the first
    /// matching entry; one click removes only one copy of a duplicate.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        //--Make a placeholder listitem and assign the values of the selected box as the remove
        ListItem li = new ListItem();

        li.Value = this.lbox_student_sub.SelectedItem.Value;
        li.Text = this.lbox_student_sub.SelectedItem.Text;

        //--remove the item li from the listbox selected_student_names

        this.lbox_student_sub.Items.Remove(li);

    }

    /// <summary>
    /// Sets which selection inputs are visible for the current mode and resets the inputs of that
    /// mode.
    /// </summary>
    protected void LoadSelect_init()
    {

        //***************************
        //--VISIBILITY OPTIONS BASED ON THE rbl_select
        //***************************

        switch (this.rbl_select.SelectedValue.ToString())
        {

            //--Sequential
            case "S":
                this.ph_sequential.Visible = true;
                this.txt_student_from.Text = "";
                this.txt_student_to.Text = "";
                this.ph_random.Visible = false;
                this.ph_grade.Visible = false;
                this.ph_advisor.Visible = false;
                this.pnl_student.Height = 400;
                break;

            //--Random
            case "R":
                this.ph_sequential.Visible = false;
                this.ph_random.Visible = true;
                // The picked list is emptied and the full name list reloaded each time mode R is
                // chosen, so earlier picks do not survive a mode switch.
                this.lbox_student_sub.Items.Clear();
                LoadStudents();
                this.ph_grade.Visible = false;
                this.ph_advisor.Visible = false;
                this.pnl_student.Height = 310;
                break;

            //--Grade 
            case "G":
                this.ph_sequential.Visible = false;
                this.ph_random.Visible = false;
                this.ph_grade.Visible = true;
                this.ph_advisor.Visible = false;
                // Rebinding resets both grade dropdowns to the full range.
                LoadGrades_init();
                this.pnl_student.Height = 390;
                break;

            //--Advisor
            case "A":
                this.ph_sequential.Visible = false;
                this.ph_random.Visible = false;
                this.ph_grade.Visible = false;
                this.ph_advisor.Visible = true;
                this.txt_advisor_from.Text = "";
                this.txt_advisor_to.Text = "";
                this.pnl_student.Height = 400;
                break;

            case "ALL":
                this.ph_sequential.Visible = false;
                this.ph_random.Visible = false;
                this.ph_grade.Visible = false;
                this.ph_advisor.Visible = false;
                this.pnl_student.Height = 400;
                break;
        }

        //--Reset error page
        lbl_error.Visible = false;

        // The student panel is hidden and btn_print_errors disabled on every mode change.
        this.pnl_student.Visible = false;
        this.btn_print_errors.Enabled = false;

        // Explicit Update calls are needed for the changes to render on a partial postback;
        // UpdatePanel.Update requires both panels to use Conditional update mode.
        this.update_panel_search.Update();
        this.update_panel_student.Update();
    }
}
