/*
 * Builds a tab-delimited special education snapshot file for the current building and sends it to
 * the browser as a download. The user picks students by ID range, hand-picked list, grade range,
 * homeroom range or all, and LoadSelect_init shows the input area for the chosen mode. Create_File
 * turns those inputs into SQL filters, passing numbers through SqlNumber, and runs one query that
 * joins the year's student table to disability, setting and contact tables. It then writes one
 * fixed-position record per student. Helper lookups turn a kindergarten group into a grade
 * placement code and a calendar day number chosen in ddl_days into a date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PrireTia;
using TelmeLio;
using NorleTro;
using System.Text;

public partial class ne_nssrs_special_education_snapshot_template : System.Web.UI.Page
{
    public const string PRESCHOOL = "1";
    public const string KINDERGARTEN = "2";
    public const string PK = "PK";

    /// <summary>
    /// Calendar days from Common.LoadDays, reloaded on every request, postbacks included, because
    /// Page_Load assigns it before the IsPostBack check.
    /// </summary>
    private DataTable dt_days = new DataTable();
    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager sc = ScriptManager.GetCurrent(this.Page);
        dt_days = Common.LoadDays();
        // Registering the download button as a full postback control lets Create_File replace the
        // whole response with a file even when the button sits inside an UpdatePanel; a partial
        // postback could not carry the attachment.
        sc.RegisterPostBackControl(btn_create_file);
        if (!Page.IsPostBack)
        {
            
            // The district check picks which of the two panels is shown; in the branch that shows
            // the in-district panel the method returns at once, so the setup steps below run only
            // in the other branch.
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

            CurrentUserSettings.GetCurrentUserPriv((int)UserPriv.Priv.Reports);

            string find_main1 = txt_find.ClientID.ToString();
            string find_main2 = lbox_student_names.ClientID.ToString();
            // On each key press the browser calls ListBoxFind with the client IDs of the search
            // box and the student name list, so typing filters or finds names on the client
            // without a postback.
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + find_main1 + "' , '" + find_main2 + "');");

            lbl_error.Visible = false;

            // LoadSelect_init must run before the days and school data are loaded because it sets
            // up the controls for whichever selection mode the radio list starts on.
            LoadSelect_init();
            btn_create_file.Visible = true;
            btn_create_file.Enabled = true;


            LoadDays();
            LoadSchoolData();

        }


    }

    /// <summary>
    /// Handles the download button: reads the selection mode and ranges, queries the matching
    /// special education students and streams one tab-separated line per student as an attachment.
    /// When the query returns no rows nothing is written and the page simply posts back.
    /// </summary>
    protected void Create_File(object sender, EventArgs e)
    {
        CurrentUserSettings.GetCurrentUserPriv((int)UserPriv.Priv.Reports);

        // Variable Declarations
        short lic_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // End-of-year date written into every record: the year after the licence year in the
        // session, joined to a fixed month and day.
        string wm_eoy_date = (Convert.ToString(lic_year + 1) + "-06-30");
        // Each range bound goes through SqlNumber, so a blank or non-numeric box becomes NULL, and
        // a BETWEEN with a NULL bound matches no student.
        string grade_from = SqlNumber(ddl_grade_from.SelectedValue);
        string grade_to = SqlNumber(ddl_grade_to.SelectedValue);
        string student_from = SqlNumber(txt_student_from.Text);
        string student_to = SqlNumber(txt_student_to.Text);
        string advisor_from = SqlNumber(txt_advisor_from.Text);
        string advisor_to = SqlNumber(txt_advisor_to.Text);
        string str_dist_num;
        str_dist_num = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(6, '0');
        // The district number is padded to six digits and split two plus four, so "12345" becomes
        // "012345" and then "01-2345".
        string district_number = str_dist_num.Substring(0, 2) + '-' + str_dist_num.Substring(2, 4);
        string building_number = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        string creatingDate;
        string creatingTime;
        string fileName;
        string tempPath;
        string studentYearName;
        string codes_table_primary_disab;
        string codes_table_special_ed_settings;
        DataTable wm_maindata = new DataTable();
        string wm_student_list = "";
        string student_in_list;
        string codes_table_section1;

        creatingDate = Convert.ToString(DateTime.Now.Date.Year.ToString().PadLeft(4, '0') + DateTime.Now.Date.Month.ToString().PadLeft(2, '0') + DateTime.Now.Date.Day.ToString().PadLeft(2, '0'));
        creatingTime = Convert.ToString((DateTime.Now.TimeOfDay.Hours.ToString().PadLeft(2, '0') + DateTime.Now.TimeOfDay.Minutes.ToString().PadLeft(2, '0')));
        // The download name is the district number, a fixed label, the date as yyyyMMdd and the
        // time as HHmm, each part zero-padded, with a .tab extension.
        fileName = district_number + "_SPECIAL_ED_SNAP_" + creatingDate + creatingTime + ".tab";
        tempPath = System.IO.Path.GetTempFileName();

        studentYearName = SqlTableDefinitions.GetAYearTablename("Students");
        codes_table_primary_disab = "static_primarydisCodes_NE";
        codes_table_special_ed_settings = "static_specialedsettings_ne";
        codes_table_section1 = "StuContactRefOther";

        student_in_list = "";
        // Builds a comma list of the hand-picked student IDs in the order they were added, e.g.
        // items 17 and 4 give "17,4"; the trailing comma is cut off after the loop, and only when
        // at least one item exists.
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                student_in_list = SqlNumber(lbox_student_sub.Items[i].Value);
                wm_student_list = wm_student_list + student_in_list + ",";
            }
            wm_student_list = wm_student_list.Remove(wm_student_list.Length - 1, 1);
        }

        string wm_DayDate;
        string wm_YrCapture = "";
        // LoadSchoolData also writes the capture date into lbl_date_num, but that label is
        // overwritten further down with the chosen day number before any record uses it.
        DataTable wm_dt = LoadSchoolData();
        if (wm_dt.Rows.Count > 0)
        {
            wm_YrCapture = wm_dt.Rows[0]["YR_CAPTURE"].ToString();
        }
        // If the school data has no rows or the first row's year capture value is empty, an alert
        // is sent to the browser and no file is made.
        if (wm_YrCapture.Length <= 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SetEndOfYearDayNumber", "<script language='javascript'>alert('The end of year day number is not set.  Please set this on Edit - Edit School Data.'); </script>", false);
            return;
        }

        string selRdo = rbl_select.SelectedValue;
        string where_select = "";
        string where_other = "";
        string order_by_select = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

        // Grades 98 and above are left out in every mode, including the default one.
        where_other = " AND s.Grade < 98 ";

        // Each mode adds its own filter and sort. Names sort with apostrophes stripped from the
        // last name. "R" keeps the picked order through MySQL FIND_IN_SET on the same ID list. Any
        // other value, such as "ALL", keeps only the grade filter and the default name sort.
        switch (selRdo)
        {
            case "S":
                where_select = "AND s.StudentID BETWEEN " + student_from + " AND " + student_to + " " + where_other;
                order_by_select = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "R":
                where_select = "AND s.StudentID IN (" + wm_student_list + ") " + where_other;
                order_by_select = "ORDER BY FIND_IN_SET(s.StudentID, '" + wm_student_list + "');";
                break;
            case "G":
                where_select = "AND s.Grade BETWEEN " + grade_from + " AND " + grade_to + "  " + where_other;
               order_by_select = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A":
                where_select = "AND s.Homeroom BETWEEN " + advisor_from + " AND " + advisor_to + " " + where_other;
                order_by_select = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            default:
                where_select = where_other;
                break;
        }

        // The inner joins drop any student with no contact row or no special education setting row
        // valid for the licence year; a null start or end year on a setting counts as open-ended.
        // The disability join is a left join, so a student with no matching code is kept and gets
        // an empty PrimaryDis.
        wm_maindata = DataAccess.RunSqlQuerywithDataTable(
"SELECT  s.StuRefNum,  s.GeneralStateID,   s.BuildingNumber,  s.StudentID,  s.FirstName,  s.MiddleName,  s.LastName,  Date_Format(s.DateOfBirth, '%Y-%m-%d') AS BirthDate,  CAST(s.Grade AS CHAR) AS StuGrade,  CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS StuKindGrp,  CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup,  s.AttendingDistrictStr,  s.Gender,  s.IsMember,  s.SpecialEdRelatedServices as SpecialEd_RelatedServices,  s.SpecialEdAlternativeAssessment as Alternate_Assessment,  s.SpecialEdPlacementType as SpecialEd_PlacementType,  Date_Format(s.SpecialEducationDate, '%Y-%m-%d') as SpecialEd_EntryDate,  Date_Format(s.SpecialEdExitDate, '%Y-%m-%d') as SpecialEd_ExitDate,  ses.CodeForTemplate as SpecialEd_PrimarySetting,  s.SpecialEdSchoolAgedIndicator as SpecialEd_SchoolAgedIndicator,  s.SpecialEdSurrogateAppointed as SpecialEd_SurrogateAppointed,  s.SpecialEdPercentage as SpecialEd_Percentage,  s.SpecialEdPlacementReason as SpecialEd_PlacementReason,  s.SpecialEdExitReason as SpecialEd_ExitReason,  pd.CodeID AS PrimaryDis,  scro.GraduationDate  FROM " + studentYearName + " s  LEFT JOIN " + codes_table_primary_disab + " pd  ON s.PrimaryDisability = pd.CodeNumber  JOIN " + codes_table_section1 + " scro  ON s.StuRefNum = scro.StuRefNum  JOIN " + codes_table_special_ed_settings + " ses  ON s.SpecialEdSetting = ses.code  AND (ses.StartYearAsOfFall IS NULL OR ses.StartYearAsOfFall <= " + lic_year.ToString() + ")  AND (ses.EndYearAsOfFall IS NULL OR ses.EndYearAsOfFall >= " + lic_year.ToString() + ")  WHERE s.DbBuildingNumber = " + building_number + "  AND s.IsSpecialEducation = 1 " + where_select + order_by_select);

        string wm_FirstName = "", wm_MiddleName = "", wm_LastName = "", wm_AttendDistrict;
        string r;


        // The day number used for every record's date comes from the day list the user chose, not
        // from the capture date LoadSchoolData put in the label.
        lbl_date_num.Text = ddl_days.SelectedValue.ToString();

        lbl_period_str.Text = "Day #";
        ddl_days.Enabled = true;
        string wm_StateID = "", wm_BuildingNumber = "", wm_StuGrade="", wm_StuKindGrp="";
        string wm_PrimaryDis="", wm_SpecialEdRelatedServices="", wm_SpecialEdAlternativeAssessment="", wm_SpecialEdPlacementType="";
        string wm_SpecialEdEntryDate="", wm_SpecialEdExitDate="", wm_SpecialEdPrimarySetting="", wm_SpecialEdSchoolAgedIndicator="",
                wm_SpecialEdStudentCount="", wm_SpecialEdPercentage="",wm_SpecialEdPlacementReason="",wm_SpecialEdExitReason="";

        bool wm_sur_appointed = false;

        if (wm_maindata.Rows.Count > 0)
        {
            // The temp file from GetTempFileName is opened with Create, which truncates it before
            // the records are written.
            StreamWriter tempFile = new StreamWriter(new FileStream(tempPath, FileMode.Create)); // OVERWRITE FLAG

            for (int i = 0; i < wm_maindata.Rows.Count; i++)
            {


                // extract data from datatable and fill template
                // singles

                wm_StuGrade = Convert.ToString(wm_maindata.Rows[i]["StuGrade"]).PadLeft(2,'0');
                // Grade is padded to two characters, so grade 0 becomes "00". Only that case swaps
                // the grade for the placement code of the student's kindergarten group; grade 5
                // simply becomes "05".
                if (wm_StuGrade == "00")
                {
                    wm_StuKindGrp = wm_maindata.Rows[i]["StuKindGrp"].ToString();
                    wm_StuGrade = GetGradeLevelPlacement(wm_StuKindGrp);
                }
            
                wm_StateID = wm_maindata.Rows[i]["GeneralStateID"].ToString();
            
                wm_LastName = wm_maindata.Rows[i]["LastName"].ToString();
                wm_FirstName = wm_maindata.Rows[i]["FirstName"].ToString();
                r = wm_maindata.Rows[i]["MiddleName"].ToString();
                // Only the first letter of the middle name is written; an empty middle name gives
                // an empty field.
                if (r.Length > 0)
                {
                    wm_MiddleName = r.Substring(0, 1);
                }
                else
                {
                    wm_MiddleName = "";
                }

                wm_AttendDistrict = Convert.ToString(wm_maindata.Rows[i]["AttendingDistrictStr"]);

                wm_BuildingNumber = Convert.ToString(wm_maindata.Rows[i]["BuildingNumber"]).PadLeft(3, '0');

                wm_PrimaryDis = wm_maindata.Rows[i]["PrimaryDis"].ToString();

                wm_SpecialEdRelatedServices = wm_maindata.Rows[i]["SpecialEd_RelatedServices"].ToString();
                // Alternate assessment is written as "1" for true and "2" otherwise; the
                // school-aged indicator below uses "Y"/"N".
                wm_SpecialEdAlternativeAssessment = Convert.ToBoolean(wm_maindata.Rows[i]["Alternate_Assessment"]) == true ? "1" : "2";
                wm_SpecialEdPlacementType = wm_maindata.Rows[i]["SpecialEd_PlacementType"].ToString();
                wm_SpecialEdEntryDate = wm_maindata.Rows[i]["SpecialEd_EntryDate"].ToString();
                wm_SpecialEdExitDate = wm_maindata.Rows[i]["SpecialEd_ExitDate"].ToString();

                // This lookup uses the same label value on every pass, so every record gets the
                // same date; an unknown day number gives an empty field.
                wm_DayDate = GetDayNumberDateFromDayNumber(lbl_date_num.Text);
                wm_SpecialEdPrimarySetting = wm_maindata.Rows[i]["SpecialEd_PrimarySetting"].ToString();
                wm_SpecialEdSchoolAgedIndicator = Convert.ToBoolean(wm_maindata.Rows[i]["SpecialEd_SchoolAgedIndicator"]) == true ? "Y" : "N";
                wm_sur_appointed = Convert.ToBoolean(wm_maindata.Rows[i]["SpecialEd_SurrogateAppointed"]);
                // Student count and placement reason are set only for licence years before 2014.
                // For later years they keep the empty strings they were declared with, leaving
                // those two columns blank.
                if (lic_year < 2014)
                    wm_SpecialEdStudentCount = wm_sur_appointed == true ? "1" : "2";
                wm_SpecialEdPercentage = wm_maindata.Rows[i]["SpecialEd_Percentage"].ToString();
                if (lic_year < 2014)
                    wm_SpecialEdPlacementReason = wm_maindata.Rows[i]["SpecialEd_PlacementReason"].ToString();

                wm_SpecialEdExitReason = wm_maindata.Rows[i]["SpecialEd_ExitReason"].ToString();
                // An exit reason of "0" is written as an empty field.
                wm_SpecialEdExitReason = wm_SpecialEdExitReason == "0" ? "" : wm_SpecialEdExitReason;


                // The record is positional: each field sits at a fixed column, and every run of
                // bare tabs stands for blank columns. Adding or removing a single tab shifts every
                // later field into the wrong column, so the tab counts must be kept as they are.
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append(wm_AttendDistrict);       //district number
                sb.Append("\t");
                sb.Append(wm_BuildingNumber);                //building number
                sb.Append("\t");
                sb.Append(wm_eoy_date);
                sb.Append("\t");
                sb.Append("\t");
                sb.Append(wm_StateID);
                sb.Append("\t");
                sb.Append(wm_LastName);
                sb.Append("\t");
                sb.Append(wm_FirstName);
                sb.Append("\t");
                sb.Append(wm_MiddleName);
                sb.Append("\t");
                sb.Append(wm_StuGrade);
                sb.Append("\t");
                sb.Append("\t");
                sb.Append(wm_PrimaryDis);
                sb.Append("\t");
                sb.Append("\t");
                sb.Append("\t");
                sb.Append("\t");
                sb.Append("\t");
                sb.Append(wm_SpecialEdRelatedServices);
                sb.Append("\t");
                sb.Append("\t");
                sb.Append("\t");
                sb.Append("\t");
                sb.Append("\t");
                sb.Append("\t");
                sb.Append("\t");
                sb.Append(wm_SpecialEdAlternativeAssessment);//SE - ALTERNATE ASSESSMENT - 1 = yes
                sb.Append("\t");
                sb.Append("\t");
                sb.Append("\t");
                sb.Append("\t");
                sb.Append("\t");
                sb.Append("\t");
                sb.Append("\t");
                sb.Append("\t");
                sb.Append("\t");
                sb.Append(wm_SpecialEdPlacementType);
                sb.Append("\t");
                sb.Append(wm_SpecialEdEntryDate);
                sb.Append("\t");
                sb.Append(wm_SpecialEdExitDate);
                sb.Append("\t");
                sb.Append(wm_DayDate);
                sb.Append("\t");
                sb.Append("\t");
                sb.Append("\t");
                sb.Append("\t");
                sb.Append("\t");
                sb.Append("\t");
                sb.Append("\t");
                sb.Append("\t");
                sb.Append("\t");
                sb.Append(wm_SpecialEdPrimarySetting);
                sb.Append("\t");
                sb.Append("\t");
                sb.Append("\t");
                sb.Append(wm_SpecialEdSchoolAgedIndicator);
                sb.Append("\t");
                sb.Append(wm_SpecialEdStudentCount);
                sb.Append("\t");
                sb.Append("\t");
                sb.Append(wm_SpecialEdPercentage);
                sb.Append("\t");
                sb.Append(wm_SpecialEdPlacementReason);
                sb.Append("\t");
                sb.Append(wm_SpecialEdExitReason);
                // Each record ends with CRLF, including the last one.
                sb.Append("\r\n");

                tempFile.Write(sb.ToString());
            }

            // The writer must be closed before the file is sent so that all buffered text is on
            // disk when WriteFile reads it.
            tempFile.Close();

            System.IO.FileInfo tempFileInfo = new System.IO.FileInfo(tempPath);
            Response.Clear();
            Response.AppendHeader("content-disposition", "attachment;filename=" + fileName);
            Response.ContentType = "application/octet-stream";
            Response.WriteFile(tempFileInfo.FullName);
            Response.Flush();
            // The temp file is deleted after Flush, once its content has been sent, and
            // Response.End stops the page so no page markup is added after the file bytes.
            tempFileInfo.Delete();
            Response.End();
        }


    }

    /// <summary>
    /// Maps a kindergarten group number to a grade placement code: it finds the school data row
    /// whose LineNumber equals the group and reads the code joined from the grade level table. A
    /// missing school data row gives "KG"; a row with no matching code gives an empty string
    /// because of the left join.
    /// </summary>
    protected string GetGradeLevelPlacement(string str_KindergartenGroup)
    {
        string codes_section1 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string codes_table_gradelevel = "Static_GradeLevelPlacementCodes_NE";

        string str_grade = "";
        DataTable dt_grade = DataAccess.RunSqlQuerywithDataTable(
"Select s.LineNumber,  s.GradeLevel,  s.SchoolGradeData01,  sg.GradeID as GRADE_LEVEL_PLACEMENT FROM " + codes_section1 + " s  LEFT JOIN " + codes_table_gradelevel + " sg  ON sg.GradeCode = s.SchoolGradeData01  WHERE s.LineNumber = " + str_KindergartenGroup + ";");
        if (dt_grade.Rows.Count > 0)
        {
            str_grade = dt_grade.Rows[0]["GRADE_LEVEL_PLACEMENT"].ToString();
        }
        else
        {
            str_grade="KG";
        }

        return str_grade;
    }

    /// <summary>
    /// Returns the yyyy-MM-dd date for a calendar day number, but only when exactly one calendar
    /// row matches; no match or several matches give an empty string. A non-numeric input becomes
    /// NULL through SqlNumber and matches nothing.
    /// </summary>
    protected string GetDateForDayNum(string in_day_num)
    {
        string calendarYearName = SqlTableDefinitions.GetAYearTablename("DayNames");
        DataTable dt_calendar = DataAccess.RunSqlQuerywithDataTable(
            "SELECT DayNumber , DATE_FORMAT(DayDate, '%Y-%m-%d') AS DayDate , CAST(DayName(DayDate) AS CHAR) AS DayName " +
            " FROM " + calendarYearName + "  WHERE DayNumber = " + SqlNumber(in_day_num) + ";");
        string day_date = "";
        if (dt_calendar.Rows.Count == 1)
        {
            day_date = dt_calendar.Rows[0]["DayDate"].ToString();
        }
        return day_date;
    }
    /// <summary>
    /// Writes every cell of the table as text, with tabs between columns but none after the last,
    /// and ends each row with CRLF. An empty table gives an empty builder.
    /// </summary>
    protected StringBuilder loadSB(DataTable dt)
    {
        int rows = dt.Rows.Count;
        int cols = dt.Columns.Count;
        StringBuilder wm_sb = new StringBuilder();

        for (int i = 0; i < rows; i++)
        {
            for (int j = 0; j < cols; j++)
            {
                wm_sb.Append(Convert.ToString(dt.Rows[i][j]));
                if (j + 1 < cols)
                {
                    wm_sb.Append("\t");
                }//end if
            }//end for j
            wm_sb.Append("\r\n");//End of Row, Start of next line
        }//end for i

        return wm_sb;
    }

    /// <summary>
    /// Reshapes the building's school data rows into a four-column string table, one output row per
    /// source row, and returns it.
    /// </summary>
    protected DataTable LoadSchoolData()
    {
        string codes_section1 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string codes_table = "static_kindergartengroups";
        string qry = "SELECT s.LineNumber,  s.GradeLevel,  s.SchoolGradeData01,  s.ThirdFridayDate,  s.YearCapture FROM " + codes_section1 + " s;";
        string qry_kindergarten = "SELECT * FROM " + codes_table + " ;";

        DataTable dt_school = new DataTable();
        dt_school = DataAccess.RunSqlQuerywithDataTable(qry);
        DataTable dt_kindergarten = DataAccess.RunSqlQuerywithDataTable(qry_kindergarten);
        //End Load
        DataTable wm_dt = new DataTable();
        DataColumn wm_col = new DataColumn();

        wm_col = new DataColumn();
        wm_col.DataType = System.Type.GetType("System.String");
        wm_col.ColumnName = "LINE_NUMB";
        wm_dt.Columns.Add(wm_col);
        wm_col = new DataColumn();
        wm_col.DataType = System.Type.GetType("System.String");
        wm_col.ColumnName = "GRADE";
        wm_dt.Columns.Add(wm_col);
        wm_col = new DataColumn();
        wm_col.DataType = System.Type.GetType("System.String");
        wm_col.ColumnName = "YR_CAPTURE";
        wm_dt.Columns.Add(wm_col);
        wm_col = new DataColumn();
        wm_col.DataType = System.Type.GetType("System.String");
        wm_col.ColumnName = "CAPTURE_DATE";
        wm_dt.Columns.Add(wm_col);
        //End wm_dt

        DataTable wm_return = wm_dt.Clone();
        int num_rows = dt_school.Rows.Count;
        for (int i = 0; i < num_rows; i++)
        {
            wm_return.Rows.Add(wm_return.NewRow());
            wm_return.Rows[i]["LINE_NUMB"] = Convert.ToString(dt_school.Rows[i]["LineNumber"]);
            // The first seven rows take their grade label from the second column of the
            // same-position row in the kindergarten groups table. Later rows use the school data's
            // own GradeLevel. So once school data has seven or more rows, the kindergarten table
            // needs at least that many.
            if (i < 7)
            {
                wm_return.Rows[i]["GRADE"] = Convert.ToString(dt_kindergarten.Rows[i][1]);
            }
            else
            {
                wm_return.Rows[i]["GRADE"] = Convert.ToString(dt_school.Rows[i]["GradeLevel"]);
            }
            wm_return.Rows[i]["YR_CAPTURE"] = Convert.ToString(dt_school.Rows[i]["YearCapture"]);
            wm_return.Rows[i]["CAPTURE_DATE"] = dt_school.Rows[i]["ThirdFridayDate"].ToString();
            //End wm_return
        }
        string captDate;
        // Puts the first row's third-Friday date into lbl_date_num as a side effect; this reads
        // row 0, so it needs at least one school data row.
        captDate = wm_return.Rows[0]["CAPTURE_DATE"].ToString();
        lbl_date_num.Text = captDate.ToString();
        return wm_return;
    }

    //////////
    protected void LoadStudents()
    {

        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";

        // Fills the name list that the hand-picked mode draws from, with full names shown and
        // student IDs as values.
        DataTable wm_dt = NorleTro.Student.LoadStudentNamesBuilding(true, true, true);

        lbox_student_names.DataSource = wm_dt;
        lbox_student_names.DataBind();
    }

    protected void txt_day_OnTextChanged(object sender, System.EventArgs e)
    {

    }

    /// <summary>
    /// Binds every calendar day of the year to ddl_days, showing the date as yyyy-MM-dd and using
    /// the day number as the value that Create_File later reads. It always returns false.
    /// </summary>
    protected bool LoadDays()
    {
        string calendarYearName = SqlTableDefinitions.GetAYearTablename("DayNames");
        DataTable dt_calendar = DataAccess.RunSqlQuerywithDataTable(
            "SELECT DayNumber , DayDate , DATE_FORMAT(DayDate, '%Y-%m-%d') AS Day FROM " + calendarYearName);
        ddl_days.DataValueField = "DayNumber";
        ddl_days.DataTextField = "Day";
        ddl_days.DataSource = dt_calendar;
        ddl_days.DataBind();
        return false;
    }

    /////////////
    protected string GetDayNumberDateFromDayNumber(string day_number)
    {
        string calendarYearName = SqlTableDefinitions.GetAYearTablename("DayNames");
        string day_date="";
        DataTable dt_calendar = new DataTable();
        dt_calendar = DataAccess.RunSqlQuerywithDataTable(
            "SELECT DayNumber , DATE_FORMAT(DayDate, '%Y-%m-%d') AS DayDate " +
            " FROM " + calendarYearName + " WHERE DayNumber = " + SqlNumber(day_number) + ";");
        if (dt_calendar.Rows.Count > 0)
        {
            day_date = dt_calendar.Rows[0]["DayDate"].ToString();
        }
        return day_date;
    }

    ///////////////
    protected void LoadGrades_init()
    {
        // Both grade lists share one data table; from starts on the first grade and to on the
        // last, so the default range covers every grade in the building.
        DataTable wm_dt = NorleTro.Student.LoadGradesBuilding();

        //from
        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "Grade";
        ddl_grade_from.DataSource = wm_dt;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0; // first

        //to
        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "Grade";
        ddl_grade_to.DataSource = wm_dt;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1; //last item
    }

    /////////////////
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Switching mode rebuilds the inputs, which clears typed ranges and any hand-picked
        // students.
        LoadSelect_init();

    }

    //////////////////
    protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Copies the clicked name into the picked list. Nothing stops the same student from being
        // added twice; the IN filter then still matches that student once.
        System.Web.UI.WebControls.ListItem wm_addListItem = new ListItem();
        wm_addListItem.Value = lbox_student_names.SelectedItem.Value;
        wm_addListItem.Text = lbox_student_names.SelectedItem.Text;
        lbox_student_sub.Items.Add(wm_addListItem);
        lbox_student_sub.DataBind();
    }

    //////////////////
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        System.Web.UI.WebControls.ListItem wm_addListItem = new ListItem();
        wm_addListItem.Value = lbox_student_sub.SelectedItem.Value;
        wm_addListItem.Text = lbox_student_sub.SelectedItem.Text;
        // A fresh item is built from the selected one, and ListItem equality compares value and
        // text, so Remove takes out the matching entry from the picked list.
        lbox_student_sub.Items.Remove(wm_addListItem);
    }
    ////////////////
    protected void LoadSelect_init()
    {
        // select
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

        // Every mode change hides the error label and the student panel, disables the print-errors
        // button and refreshes both update panels so the partial postback shows the new layout.
        lbl_error.Visible = false;
        pnl_student.Visible = false;
        btn_print_errors.Enabled = false;
        update_panel_search.Update();
        update_panel_student.Update();
    }

    ////////////////
    private static string SqlNumber(string value)
    {
        long number;
        if (long.TryParse(value, out number))
        {
            return number.ToString();
        }
        return "NULL";
    }

}
