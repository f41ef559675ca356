/*
 * Builds a comma-separated WSL student course file for the current license building and, before
 * export, lists grade and building-number problems on the page. Page_Load stores the license
 * building number in dbBldgNum. The term-type dropdown and one of four radio lists pick a term
 * value, which getGpaTermType returns and which then becomes a TermCode filter. Check_Errors and
 * LoadActiveStudents run the same schedule query and walk buildings, term indices and schedule
 * rows in the same nested order, using Grades helpers to match each row to term indices. The first
 * counts rows with no grade; the second writes 01 header, 02 term header, 03 detail and 04 footer
 * rows. btn_export_Click reads the sequence number, builds and quotes the table, advances the
 * stored sequence and passes the table on through Session.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ZENRETIXCourseTerms;
using ElsaVo;
using DorneNia;
using TelmeLio;
using ZENRETIXLicense;
using PrireTia;

public partial class WI_CWCS_WSL_student_file : System.Web.UI.Page
{
    /// <summary>
    /// Holds the header timestamp written into the 01 row. Page_Load replaces this initial value on
    /// every request, and Page_Load runs before any click handler, so the export always sees the
    /// Page_Load format.
    /// </summary>
    private string todays_date = string.Format("{0:u}", DateTime.Now);
    /// <summary>
    /// Captured when the page object is created, which happens once per request, so it is the
    /// request time; Page_Load formats todays_date from it.
    /// </summary>
    private DateTime dt = DateTime.Now;

    /// <summary>
    /// License building number, set in Page_Load and used in the WHERE clauses of the schedule and
    /// building queries in Check_Errors and LoadActiveStudents.
    /// </summary>
    short dbBldgNum;
    /// <summary>
    /// Runs on every request. It registers full-postback controls and reads the building number on
    /// each one, but fills the dropdown, sets term visibility and runs the error check only on the
    /// first load.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // These controls are registered for full postbacks instead of asynchronous partial
        // updates. A partial update could not send the exported file back as a download, and term
        // changes need the whole page to refresh.
        ScriptManager sm = ScriptManager.GetCurrent(this.Page);
        sm.RegisterPostBackControl(this.rbl_Quarters);
        sm.RegisterPostBackControl(this.rbl_Semesters);
        sm.RegisterPostBackControl(this.rbl_Trimesters);
        sm.RegisterPostBackControl(this.rbl_Weeks);
        sm.RegisterPostBackControl(this.ddl_term_types);
        sm.RegisterPostBackControl(this.btn_export);

        string temp_str = dt.ToString("tt").ToLower();
        // Produces text such as "MM-dd-yyyy  HH:mm:ss  CST", with two spaces between the parts.
        // The quoted CST is literal text, so it appears whatever the server's time zone is.
        todays_date = string.Format("{0:MM'-'dd'-'yyyy  HH':'mm':'ss'  CST'}", dt);
        string templicNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // Convert.ToInt16 throws if lic_Number is not numeric or falls outside the short range,
        // which stops every request to this page.
        dbBldgNum = Convert.ToInt16(templicNum);

        if (!Page.IsPostBack)
        {
            // When LoggedIntoDistrict is true, the in-district panel is shown and the method
            // returns. ManageSelect, ManageTerms and Check_Errors then run only when that check
            // returns false.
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
            // The order matters. ManageTerms reads the dropdown selection that ManageSelect has
            // just bound, and Check_Errors reads the radio selection that ManageTerms made
            // visible.
            ManageSelect();
            ManageTerms();
            Check_Errors();
        }
    }

    /// <summary>
    /// Re-runs the whole error check when the semester choice changes. The other radio lists have
    /// no handler here.
    /// </summary>
    protected void rbl_Semesters_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        Check_Errors();
    }

    /// <summary>
    /// Previews what an export would contain without writing a file. It runs the same schedule
    /// query and the same building, term-index and row walk as LoadActiveStudents, counts course
    /// sections whose selected grade is 0, and lists any building numbers when more than one is in
    /// use. Everything is bound to the repeaters on the page.
    /// </summary>
    protected void Check_Errors()
    {
        // Year-specific and year-plus-building-specific table names come from SqlTableDefinitions.
        // The static_ and StuContactRefOther tables are named directly.
        string studentsPrimaryTable = SqlTableDefinitions.GetAYearTablename("Students");
        string gradesPrimaryTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string coursesDataTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string coursesectionsDataTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string gradeValuesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
        string gradingSchemesTable = "static_gradingschemes";
        string contactOthersTable = "StuContactRefOther";
        string completionStatusWITable = "static_completionstatus_WI";
        string sysInfoSchoolsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string gradeLevelPlacementCodesWITable = "Static_GradeLevelPlacementCodes_WI";

        string getGradeValues = "SELECT LineNumber, Name, Value, RaisedValue, LoweredValue, IsCredit FROM " + gradeValuesTable + ";";
        DataTable dtGradeValues = DataAccess.RunSqlQuerywithDataTable(getGradeValues);

        string getGradeLevelPlacement = "Select s.LineNumber,  s.GradeLevel,  s.SchoolGradeData01,  sg.GradeID as GRADE_LEVEL_PLACEMENT FROM " + sysInfoSchoolsTable + " s  LEFT JOIN " + gradeLevelPlacementCodesWITable + " sg  ON sg.GradeCode = s.SchoolGradeData01 ";
        DataTable dtGradeLevelPlacement = DataAccess.RunSqlQuerywithDataTable(getGradeLevelPlacement);

        string getGradeScale = "Select s.LineNumber,  s.GradeScale  FROM " + sysInfoSchoolsTable + " s ";
        DataTable dtGradeScale = DataAccess.RunSqlQuerywithDataTable(getGradeScale);
        // Only the first row's GradeScale is used. An empty SysInfo_SchoolData table makes Rows[0]
        // throw IndexOutOfRangeException.
        string cwcs_grade_scale = dtGradeScale.Rows[0]["GradeScale"].ToString();

        int numErrors = 0;
        int gradeErrors = 0;
        // loadDT_summary returns two empty tables with a single ERROR column. Index 0 becomes the
        // summary, and index 1 serves as the template for the error lists cloned below.
        DataTable[] dtArr = loadDT_summary();
        DataTable dt_summary = dtArr[0];
        DataTable dt_generic_error = dtArr[1];
        // Clone copies the columns but no rows, so each error list starts empty with the same
        // ERROR schema.
        DataTable dt_date_errors = dt_generic_error.Clone();
        lbl_site_number_errors.Visible = false;
        rpt_site_number_errors.Visible = false;

        DataTable dt_grade_errors = dt_generic_error.Clone();
        lbl_grade_name_errors.Visible = false;
        rpt_grade_name_errors.Visible = false;

        string desc = "";
        // Indexed by the term index i of the loop below. It has 18 entries, so only values of i
        // from 0 to 17 can be turned into a label.
        string[] gradeTermDesc = { "ZeroBASE", "A", "1S", "2S", "1Q", "2Q", "3Q", "4Q", "1T", "2T", "3T", "1B", "2B", "3B", "4B", "5B", "6B", "A" };
        // Returns 0 when the dropdown value is not 4, 2, 8 or 11, and throws if the visible radio
        // list has no selected item.
        short gpaTerms = getGpaTermType();
        string termFilter = "";
        // Each radio value maps to a fixed set of TermCodes. A value not listed, such as 0, leaves
        // termFilter empty, so the query then applies no TermCode restriction at all.
        switch (gpaTerms)
        {
            case 1:
            case 3:
            case 7:
            case 10:
            case 16:
            case 17:
                termFilter = "AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) ";
                break;
            case 2:
            case 5:
            case 13:
                termFilter = "AND cs.TermCode IN (2,4,5,8,11,12,13) ";
                break;
            case 4:
                termFilter = "AND cs.TermCode IN (2,11) ";
                break;
            case 6:
                termFilter = "AND cs.TermCode IN (2,4,5,6,8,9,11,12,13,14) ";
                break;
            case 8:
            case 12:
                termFilter = "AND cs.TermCode IN (4,8,11,12) ";
                break;
            case 9:
            case 14:
                termFilter = "AND cs.TermCode IN (2,4,5,8,9,11,12,13,14) ";
                break;
            case 11:
                termFilter = "AND cs.TermCode IN (11) ";
                break;
            case 15:
                termFilter = "AND cs.TermCode IN (2,4,5,6,8,9,11,12,13,14,15) ";
                break;
        }

        // Returns one row per student schedule-grade record. Inner joins drop records with no
        // matching course section, course, grading scheme or StuContactRefOther row. The row also
        // needs IsIncludeInStateReporting = 1, a non-empty ScedCode and a Grade below 98.
        // KindergartenGroup is forced to 0 for non-zero grades.
        string courses_sql = "SELECT sg.Courses, sg.Sections, s.StuRefNum , s.LastName , s.FirstName , s.Grade as StudentGrade, CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , s.DbBuildingNumber , s.BuildingNumber , s.GeneralStateID , s.WslsSchool , scro.EntryDateSchool , c.CourseNum , c.CourseName , c.Weight , c.CourseTermType , c.IsTermExam , c.GradingSchemeID , c.CollegeCreditEarned , c.GradCreditVal , c.GpaVal , IFNULL(c.ScedCode,'') as CWCS_CourseCode, cs.TermCode, cs.SectionID , cs.PartTimeOpenEnrollmentDistrict , gs.TermType , gs.IsYearSem1Gr , gs.IsTermGrade , gs.IsSubTerm1Gr , gs.IsSubTerm2Gr , gs.IsSubTerm3Gr , gs.Divisor , sg.ExamGrade , sg.YearGrade , sg.Qtr1Grade , sg.Qtr2Grade , sg.Qtr3Grade , sg.Qtr4Grade , sg.Sem1Grade , sg.Sem2Grade , sg.Tri1Grade , sg.Tri2Grade , sg.Tri3Grade , sg.Hex1Grade , sg.Hex2Grade , sg.Hex3Grade , sg.Hex4Grade , sg.Hex5Grade , sg.Hex6Grade , sg.SummerGrade "
                        + " FROM " + gradesPrimaryTable + " sg "
                        + " INNER JOIN " + studentsPrimaryTable + " s "
                        + "  ON sg.StuRefNum=s.StuRefNum"
                        + " JOIN " + coursesectionsDataTable + " cs "
                        + "  ON cs.CourseNum = sg.Courses "
                        + "  AND cs.SectionID = sg.Sections "
                        + " JOIN " + coursesDataTable + " c "
                        + "  ON c.CourseNum = cs.CourseNum "
                        + " JOIN " + gradingSchemesTable + " gs "
                        + "  ON gs.GradingSchemeID = c.GradingSchemeID "
                        + " JOIN " + contactOthersTable + " scro "
                        + "  ON s.StuRefNum = scro.StuRefNum "
                        + " WHERE s.DbBuildingNumber=" + dbBldgNum.ToString()
                        + " AND s.IsIncludeInStateReporting = 1 "
                        + " AND c.ScedCode <> '' "
                        + termFilter
                        + " AND s.Grade < 98;";

        DataTable dtStuSchedules = DataAccess.RunSqlQuerywithDataTable(courses_sql);

        // Lists the distinct BuildingNumber values among reportable students of this database
        // building. The outer loops run once per value.
        string getPlaces = "SELECT DISTINCT s.BuildingNumber FROM " + studentsPrimaryTable + " s "
                        + " WHERE s.DbBuildingNumber=" + dbBldgNum.ToString()
                        + " AND s.IsIncludeInStateReporting=1";

        DataTable dtPlaces = DataAccess.RunSqlQuerywithDataTable(getPlaces);

        string getCompletionStatuses = "SELECT cs.CompletionStatus, "
                                        + " cs.ZenretixGrade "
                                        + " FROM " + completionStatusWITable + " cs;";

        DataTable dtCompletionStatus = DataAccess.RunSqlQuerywithDataTable(getCompletionStatuses);

        string term_desc = "";
        // This fixed value is passed unchanged to Grades.GetCumGPACourse for every row, both here
        // and in LoadActiveStudents.
        int cumGpaTermType = 3;
        // More than one building number is reported as one site error per building. For example,
        // three distinct numbers add three rows and set numErrors to 3.
        if (dtPlaces.Rows.Count > 1)
        {
            lbl_site_number_errors.Text = "Building Number Errors - more than one building number in use for students in WSL file";
            for (int p = 0; p < dtPlaces.Rows.Count; p++)
            {
                DataRow row4 = dt_date_errors.NewRow();
                row4["ERROR"] = "Building Number in use: " + dtPlaces.Rows[p]["BuildingNumber"].ToString();
                dt_date_errors.Rows.Add(row4);
                numErrors++;
            }
        }
        // The nesting is building, then term index, then schedule row. A row therefore appears
        // once for each term index it maps to, grouped under that index.
        for (int t = 0; t < dtPlaces.Rows.Count; t++)
        {
            string the_building = dtPlaces.Rows[t]["BuildingNumber"].ToString();
            //Cover the grading terms for the school					
            for (short i = 0; i < 36; i++)// for each possible
            {
                // Only term indices that Grades.IsTermInEnvelopeTerm accepts for the chosen term
                // value are processed. Any accepted index must be below 18, or gradeTermDesc[i]
                // throws.
                if (Grades.IsTermInEnvelopeTerm(gpaTerms, i))
                {
                    term_desc = gradeTermDesc[i];
                    string buildingfilter = "BuildingNumber = " + the_building;
                    // DataTable.Select evaluates this as a filter expression and returns the rows
                    // of the current building only.
                    DataRow[] gradeRecords = dtStuSchedules.Select(buildingfilter);
                    if (gradeRecords.Length > 0)
                    {
                        for (int k = 0; k < gradeRecords.Length; k++)
                        {
                            if (gradeRecords[k]["BuildingNumber"].ToString() == the_building)
                            {
                                // GetCumGPACourse fills these two arrays. Element 0 of the nums
                                // array holds a count, and elements 1 to count hold grade-term
                                // codes with matching term indices in the second array. With a
                                // length of 6, at most five pairs fit.
                                int[] CumulativeGPATermNums = new int[6];
                                int[] CumulativeGPATermIndices = new int[6];
                                // ToString of DBNull gives an empty string, so a missing value
                                // becomes 0 or false rather than failing Convert.
                                int courseTermType = gradeRecords[k]["CourseTermType"].ToString() == "" ? 0 : Convert.ToInt32(gradeRecords[k]["CourseTermType"]);
                                int courseTermCode = gradeRecords[k]["TermCode"].ToString() == "" ? 0 : Convert.ToInt32(gradeRecords[k]["TermCode"]);
                                bool isYearGrade = gradeRecords[k]["IsYearSem1Gr"].ToString() == "" ? false : Convert.ToBoolean(gradeRecords[k]["IsYearSem1Gr"]);
                                bool isMainGrade = gradeRecords[k]["IsTermGrade"].ToString() == "" ? false : Convert.ToBoolean(gradeRecords[k]["IsTermGrade"]);
                                bool isSubtermGrade = gradeRecords[k]["IsSubTerm1Gr"].ToString() == "" ? false : Convert.ToBoolean(gradeRecords[k]["IsSubTerm1Gr"]);
                                bool isSemesterGrade = gradeRecords[k]["IsSubTerm3Gr"].ToString() == "" ? false : Convert.ToBoolean(gradeRecords[k]["IsSubTerm3Gr"]);
                                Grades.GetCumGPACourse(cumGpaTermType, courseTermType, courseTermCode, isYearGrade, isMainGrade, isSubtermGrade, isSemesterGrade, ref CumulativeGPATermNums, ref CumulativeGPATermIndices);
                                // Walks the pairs GetCumGPACourse returned. For example, a count
                                // of 2 checks elements 1 and 2 of both arrays.
                                for (int h = 0; h < CumulativeGPATermNums[0]; h++)
                                {
                                    int gradeTermIndex = CumulativeGPATermIndices[h + 1];
                                    // Only the pair whose term index equals the current i is
                                    // handled here. Other pairs are handled when the outer loop
                                    // reaches their index.
                                    if (gradeTermIndex == i)
                                    {
                                        string courseNum = gradeRecords[k]["CourseNum"].ToString();
                                        // Builds the section identifier. Course 7, section 3 and
                                        // label 1S give "007.03.1S"; longer numbers are kept as
                                        // they are, since PadLeft never truncates.
                                        desc = courseNum.PadLeft(3, '0') + "." + gradeRecords[k]["SectionID"].ToString().PadLeft(2, '0') + "." + term_desc;
                                        string course_name = gradeRecords[k]["CourseName"].ToString();
                                        string stu_name = gradeRecords[k]["LastName"].ToString() + ", " + gradeRecords[k]["FirstName"].ToString();
                                        // A grade number of 0 is treated as missing.
                                        // GetGradeNumber also returns 0 for grade-term codes it
                                        // does not map.
                                        if (GetGradeNumber(CumulativeGPATermNums[h + 1], gradeRecords[k]) == 0)
                                        {
                                            lbl_grade_name_errors.Text = "Grade/Mark Errors";
                                            DataRow row5 = dt_grade_errors.NewRow();
                                            row5["ERROR"] = stu_name + " " + desc + " " + course_name + " - no grade assigned - will result in completion status of F";
                                            dt_grade_errors.Rows.Add(row5);
                                            gradeErrors++;
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // The summary always gets two rows, even when both counts are zero.
        DataRow r1 = dt_summary.NewRow();
        r1["ERROR"] = "Student Course Section Records with Grade/Mark Errors: " + gradeErrors.ToString();
        dt_summary.Rows.Add(r1);
        DataRow row6 = dt_summary.NewRow();
        row6["ERROR"] = "Number of buildings in use for related student schedule records: " + dtPlaces.Rows.Count.ToString();
        dt_summary.Rows.Add(row6);

        pnl_summary.Visible = true;
        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();

        // Labels and repeaters are shown only when there are errors, and the data binds only then,
        // so an empty list is never displayed.
        lbl_grade_name_errors.Visible = (gradeErrors > 0);
        rpt_grade_name_errors.Visible = (gradeErrors > 0);
        if (gradeErrors > 0)
        {
            rpt_grade_name_errors.DataSource = dt_grade_errors;
            rpt_grade_name_errors.DataBind();
        }
        lbl_site_number_errors.Visible = (numErrors > 0);
        rpt_site_number_errors.Visible = (numErrors > 0);
        if (numErrors > 0)
        {
            rpt_site_number_errors.DataSource = dt_date_errors;
            rpt_site_number_errors.DataBind();
        }
        // Pushes the new bindings and visibility to the browser when the request is a partial
        // postback.
        update_panel_search.Update();
    }

    /// <summary>
    /// Zero-pads the month and day of a slash-separated date and keeps the rest as is. For example,
    /// 7/4/yyyy becomes 07/04/yyyy. Input of length 2 or less returns an empty string.
    /// </summary>
    protected string CheckDate(string temp_date)
    {
        string new_date = "";
        if (temp_date.Length > 2)
        {
            // The text needs two separate '/' characters. With none, or with only one, a Substring
            // length goes negative and throws ArgumentOutOfRangeException.
            int gap1 = temp_date.IndexOf('/');
            int gap2 = temp_date.LastIndexOf('/');
            string month = temp_date.Substring(0, gap1).PadLeft(2, '0');
            string day = temp_date.Substring(gap1 + 1, gap2 - (gap1 + 1)).PadLeft(2, '0');
            new_date = month + "/" + day + "/" + temp_date.Substring(gap2 + 1);
        }
        return new_date;
    }

    /// <summary>
    /// Rewrites each row in place so that its leading fields are quoted strings, with a comma
    /// appended to every one but the last. The number of fields depends on the record type in
    /// column 0, and columns past that number are left as they are.
    /// </summary>
    protected void wrapQuotes(DataTable dt_output)
    {
        int numFields = 0;
        for (int x = 0; x < dt_output.Rows.Count; x++)
        {
            // Column 0 is read before the loop below rewrites it, so these comparisons see the
            // bare record type.
            if (dt_output.Rows[x][0].ToString() == "04")
            { numFields = 2; }
            if (dt_output.Rows[x][0].ToString() == "03")
            { numFields = 11; }
            if (dt_output.Rows[x][0].ToString() == "02")
            { numFields = 5; }
            if (dt_output.Rows[x][0].ToString() == "01")
            { numFields = 5; }
            // With 5 fields, a 01 row becomes "01", then the timestamp, sequence, CW1 and
            // district, each followed by a comma except the last. The 11 fields of a 03 row match
            // every column createStuTable defines, so adding a column means raising that count.
            for (int z = 0; z < numFields; z++)
            {
                if (z < numFields - 1)
                { dt_output.Rows[x][z] = "\"" + dt_output.Rows[x][z].ToString() + "\","; }
                else
                { dt_output.Rows[x][z] = "\"" + dt_output.Rows[x][z].ToString() + "\""; }
            }
        }
    }

    /// <summary>
    /// Reads the current sequence number, names the file after district, building, date and
    /// sequence, builds and quotes the table, then increments the stored sequence. If building the
    /// table throws, the increment never runs, so the number is reused on the next try.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        // Reading without incrementing means the filename and the 01 header row both carry the
        // value that is stored now.
        int sequenceNumb = LoadSaveSequence(false);

        string studentsPrimaryTable = SqlTableDefinitions.GetAYearTablename("Students");
        // This local copy of the building number shadows the field and is read again from the
        // license.
        short dbBldgNum = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string getPlaces = "SELECT DISTINCT s.BuildingNumber FROM " + studentsPrimaryTable + " s "
                + " WHERE s.DbBuildingNumber=" + dbBldgNum.ToString()
                + " AND s.IsIncludeInStateReporting=1";
        DataTable dtPlaces = null;
        dtPlaces = DataAccess.RunSqlQuerywithDataTable(getPlaces);

        string secondhalf = "";
        // The building part of the name is the padded license building number only when exactly
        // one building number is in use; zero or several give "0000".
        if (dtPlaces.Rows.Count == 1)
        {
            secondhalf = dbBldgNum.ToString().PadLeft(4, '0');
        }
        else
        {
            secondhalf = "0000";
        }

        string DistrictNum = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');
        string first4 = Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, '0');
        string Year = (Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1).ToString().PadLeft(2, '0');
        string Code = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');
        // Together these form an MMddyyyy date string for the filename.
        string m = DateTime.Now.Date.Month.ToString().PadLeft(2, '0');
        string d = DateTime.Now.Date.Day.ToString().PadLeft(2, '0');
        string cur_date = m + d + DateTime.Now.Date.Year.ToString();

        // For district 123, building 45 and sequence 41, the name is
        // S_0123_0045_MMddyyyy_WSL_00041; ".csv" is added below.
        string filename = "S_" + Code + "_" + secondhalf + "_" + cur_date + "_WSL_" + sequenceNumb.ToString().PadLeft(5, '0');

        short gpaTerms = getGpaTermType();


        DataTable StuTable = new DataTable();
        StuTable = createStuTable(sequenceNumb);

        // Quoting must happen after createStuTable, because wrapQuotes depends on the unquoted
        // record type in column 0.
        wrapQuotes(StuTable);
        // Stores the sequence plus one. A stored 41 is used for this file and 42 is left for the
        // next export.
        LoadSaveSequence(true);

        // The file name, delimiter, header count and table are set in Session just before
        // ExportFile_To_Text is called, and that call names neither the file nor the table.
        Session["ExportFileName"] = filename + ".csv";
        // The delimiter is empty, while wrapQuotes has already placed the separating commas inside
        // each field value.
        Session["ExportFileDelimiter"] = "";
        Session["ExportFileHeaderRowCount"] = "0"; //wi cwcs doesn't use
        Session["ExportFileDataTable"] = StuTable;
        PrireTia.Common.ExportFile_To_Text(false, true);
    }

    /// <summary>
    /// Switches which radio list is visible after the term type changes.
    /// </summary>
    protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e)
    {
        ManageTerms();
    }

    /// <summary>
    /// Shows the one radio list that matches the dropdown value (4, 2, 8 or 11) and enables export.
    /// Any other value leaves visibility and the button unchanged.
    /// </summary>
    protected void ManageTerms()
    {
        string endingDaysTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("EndingDays");

        string getMakeUp = "SELECT LineNumber, Value FROM " + endingDaysTable + ";";
        DataTable dtMakeUp = DataAccess.RunSqlQuerywithDataTable(getMakeUp);

        // Throws NullReferenceException when the dropdown has no selected item.
        switch (ddl_term_types.SelectedItem.Value)
        {
            case "4"://quarter
                this.rbl_Quarters.Visible = true;
                this.rbl_Semesters.Visible = false;
                this.rbl_Trimesters.Visible = false;
                this.rbl_Weeks.Visible = false;
                this.btn_export.Enabled = true;
                break;
            case "2":
                this.rbl_Quarters.Visible = false;
                this.rbl_Semesters.Visible = true;
                this.rbl_Trimesters.Visible = false;
                this.rbl_Weeks.Visible = false;
                this.btn_export.Enabled = true;
                break;
            case "8":
                this.rbl_Quarters.Visible = false;
                this.rbl_Semesters.Visible = false;
                this.rbl_Trimesters.Visible = true;
                this.rbl_Weeks.Visible = false;
                this.btn_export.Enabled = true;
                break;
            case "11":
                this.rbl_Quarters.Visible = false;
                this.rbl_Semesters.Visible = false;
                this.rbl_Trimesters.Visible = false;
                this.rbl_Weeks.Visible = true;
                this.btn_export.Enabled = true;
                break;
        }
        update_panel_search.Update();
    }

    /// <summary>
    /// Fills the term-type dropdown with TermTypeID values and TermTypeDescription text from
    /// ElsaVo.Courses.LoadTermTypes.
    /// </summary>
    protected void ManageSelect()
    {
        this.ddl_term_types.DataSource = ElsaVo.Courses.LoadTermTypes();
        this.ddl_term_types.DataValueField = "TermTypeID";
        this.ddl_term_types.DataTextField = "TermTypeDescription";
        this.ddl_term_types.DataBind();
        // With 1 and 17 removed, the values left are the ones ManageTerms and getGpaTermType can
        // act on, provided LoadTermTypes returns only those.
        this.ddl_term_types.Items.Remove(this.ddl_term_types.Items.FindByValue("1"));
        this.ddl_term_types.Items.Remove(this.ddl_term_types.Items.FindByValue("17"));
        update_panel_search.Update();
    }

    /// <summary>
    /// Reads the ISES_WSL counter from the first row of SequenceNumbers. With increment_num set, it
    /// writes back the value plus one and returns the new value; otherwise it returns the stored
    /// value unchanged.
    /// </summary>
    protected int LoadSaveSequence(bool increment_num)
    {
        int myint = 0;
        string seqTable = "SequenceNumbers";
        string updateSeq = "SELECT * FROM " + seqTable + ";";
        // An empty SequenceNumbers table makes Rows[0] throw, and a null ISES_WSL makes
        // Convert.ToInt32 throw.
        myint = Convert.ToInt32(TelmeLio.DataAccess.RunSqlQuerywithDataTable(updateSeq).Rows[0]["ISES_WSL"]);
        if (increment_num)
        {
            // The UPDATE has no WHERE clause, so every row of SequenceNumbers receives the new
            // value.
            string updateseq_id = "UPDATE " + seqTable + " SET ISES_WSL = " + (myint + 1).ToString() + ";";
            TelmeLio.DataAccess.RunNonQueryTransaction(updateseq_id);
            myint = myint + 1;
        }
        return myint;
    }
    /// <summary>
    /// Returns the selected value of whichever radio list belongs to the dropdown choice. Other
    /// dropdown values return 0, and a list with no selection throws.
    /// </summary>
    protected short getGpaTermType()
    {
        string choice = ddl_term_types.SelectedItem.Value;
        short the_term = 0;
        switch (choice)
        {
            case "4"://quarter
                the_term = Convert.ToInt16(this.rbl_Quarters.SelectedItem.Value);
                string sem = this.rbl_Quarters.SelectedItem.Value;
                break;
            case "2": the_term = Convert.ToInt16(this.rbl_Semesters.SelectedItem.Value);
                string wh = this.rbl_Semesters.SelectedItem.Value;
                break;
            case "8": the_term = Convert.ToInt16(this.rbl_Trimesters.SelectedItem.Value);
                string yearGrad = this.rbl_Trimesters.SelectedItem.Value;
                break;
            case "11": the_term = Convert.ToInt16(this.rbl_Weeks.SelectedItem.Value);
                string seniorType = this.rbl_Weeks.SelectedItem.Value;
                break;
        }
        return the_term;
    }

    /// <summary>
    /// Maps a term value to the same TermCode IN clauses used inline by Check_Errors and
    /// LoadActiveStudents; values not listed return an empty string.
    /// </summary>
    protected string getFilter(short term)
    {
        string filter = "";
        switch (term)
        {
            case 1:
            case 3:
            case 7:
            case 10:
            case 16:
            case 17:
                filter = "AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) ";
                break;
            case 2:
            case 5:
            case 13:
                filter = "AND cs.TermCode IN (2,4,5,8,11,12,13) ";
                break;
            case 4:
                filter = "AND cs.TermCode IN (2,11) ";
                break;
            case 6:
                filter = "AND cs.TermCode IN (2,4,5,6,8,9,11,12,13,14) ";
                break;
            case 8:
            case 12:
                filter = "AND cs.TermCode IN (4,8,11,12) ";
                break;
            case 9:
            case 14:
                filter = "AND cs.TermCode IN (2,4,5,8,9,11,12,13,14) ";
                break;
            case 11:
                filter = "AND cs.TermCode IN (11) ";
                break;
            case 15:
                filter = "AND cs.TermCode IN (2,4,5,6,8,9,11,12,13,14,15) ";
                break;
        }
        return filter;
    }

    /// <summary>
    /// Creates the 11 string columns of the export table in their output order, then fills them
    /// through LoadActiveStudents. The sequence number ends up in the 01 header row.
    /// </summary>
    protected DataTable createStuTable(int sequenceNumb)
    {
        DataColumn myColumn;
        DataTable outTable;

        DateTime dt = DateTime.Now;
        DateTime dtnow = dt.Date;

        string m = dt.Month.ToString().PadLeft(2, '0');
        string d = dt.Day.ToString().PadLeft(2, '0');
        string dy = dt.Year.ToString();
        string cur_date = m + d + dy;

        DataTable StuTable;
        StuTable = new DataTable();

        myColumn = new DataColumn();
        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "ERROR"; StuTable.Columns.Add(myColumn);

        outTable = new DataTable();

        // Header, term and footer rows write by column index rather than by name, so the column
        // order here decides where their fields land.
        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "RECORD_TYPE";
        outTable.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "SECTION_ID";
        outTable.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "WSN_ID";
        outTable.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "ENROLL_DATE";
        outTable.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "GRADE_LEVEL";
        outTable.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "COMPLETION_STATUS";
        outTable.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "HS_CREDIT_EARNED";
        outTable.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "COLG_CREDIT_EARNED";
        outTable.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "GRADE_EARNED";
        outTable.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "PART_TIME_OPEN_ENROLLMENT_DISTRICT";
        outTable.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "WSLS_SCHOOL";
        outTable.Columns.Add(myColumn);

        // The table comes back with a 01 header row first and a 04 footer row last.
        LoadActiveStudents(outTable, sequenceNumb);

        return outTable;
    }

    /// <summary>
    /// Writes the export rows into dt_output_records. It queries the same schedules as
    /// Check_Errors, and for each building and accepted term index it adds a 02 header once,
    /// followed by one 03 detail row per matching schedule record. For each detail row it looks up
    /// the completion status, credits, grade earned and grade level.
    /// </summary>
    protected void LoadActiveStudents(DataTable dt_output_records, int sequenceNumb)
    {
        string studentsPrimaryTable = SqlTableDefinitions.GetAYearTablename("Students");
        string gradesPrimaryTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string coursesDataTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string coursesectionsDataTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string gradeValuesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
        string gradingSchemesTable = "static_gradingschemes";
        string contactOthersTable = "StuContactRefOther";
        string completionStatusWITable = "static_completionstatus_WI";
        string cwcsgradeearnedWITable = "static_cwcsgradeearned_WI";
        string sysInfoSchoolsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string gradeLevelPlacementCodesWITable = "Static_GradeLevelPlacementCodes_WI";

        string getGradeValues = "SELECT LineNumber, Name, Value, RaisedValue, LoweredValue, IsCredit FROM " + gradeValuesTable + ";";
        DataTable dtGradeValues = DataAccess.RunSqlQuerywithDataTable(getGradeValues);

        string getGradeLevelPlacement = "Select s.LineNumber,  s.GradeLevel,  s.SchoolGradeData01,  sg.GradeID as GRADE_LEVEL_PLACEMENT FROM " + sysInfoSchoolsTable + " s  LEFT JOIN " + gradeLevelPlacementCodesWITable + " sg  ON sg.GradeCode = s.SchoolGradeData01 ";
        DataTable dtGradeLevelPlacement = DataAccess.RunSqlQuerywithDataTable(getGradeLevelPlacement);

        string getGradeScale = "Select s.LineNumber,  s.GradeScale  FROM " + sysInfoSchoolsTable + " s ";
        DataTable dtGradeScale = DataAccess.RunSqlQuerywithDataTable(getGradeScale);
        // The first school row's GradeScale picks which column GetGradeValueForGrade reads: "0"
        // for Value, "1" for RaisedValue, "2" for LoweredValue.
        string cwcs_grade_scale = dtGradeScale.Rows[0]["GradeScale"].ToString();

        string state_id = "";
        string entry = "";
        string grade = "";
        string credit = "";
        string collegeCredit = "";
        string DistrictNum_output = "";
        string WSNS_output = "";

        string desc = "";
        string[] gradeTermDesc = { "ZeroBASE", "A", "1S", "2S", "1Q", "2Q", "3Q", "4Q", "1T", "2T", "3T", "1B", "2B", "3B", "4B", "5B", "6B", "A" };
        short gpaTerms = getGpaTermType();
        string termFilter = "";
        // This switch must stay in step with the one in Check_Errors, or the preview and the file
        // would cover different term codes.
        switch (gpaTerms)
        {
            case 1:
            case 3:
            case 7:
            case 10:
            case 16:
            case 17:
                termFilter = "AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) ";
                break;
            case 2:
            case 5:
            case 13:
                termFilter = "AND cs.TermCode IN (2,4,5,8,11,12,13) ";
                break;
            case 4:
                termFilter = "AND cs.TermCode IN (2,11) ";
                break;
            case 6:
                termFilter = "AND cs.TermCode IN (2,4,5,6,8,9,11,12,13,14) ";
                break;
            case 8:
            case 12:
                termFilter = "AND cs.TermCode IN (4,8,11,12) ";
                break;
            case 9:
            case 14:
                termFilter = "AND cs.TermCode IN (2,4,5,8,9,11,12,13,14) ";
                break;
            case 11:
                termFilter = "AND cs.TermCode IN (11) ";
                break;
            case 15:
                termFilter = "AND cs.TermCode IN (2,4,5,6,8,9,11,12,13,14,15) ";
                break;
        }
        // This must match the query in Check_Errors so that the error preview counts the same rows
        // the file exports.
        string courses_sql = "SELECT sg.Courses, sg.Sections, s.StuRefNum , s.LastName , s.FirstName , s.Grade as StudentGrade, CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , s.DbBuildingNumber , s.BuildingNumber , s.GeneralStateID , s.WslsSchool , scro.EntryDateSchool , c.CourseNum , c.CourseName , c.Weight , c.CourseTermType , c.IsTermExam , c.GradingSchemeID , c.CollegeCreditEarned , c.GradCreditVal , c.GpaVal , IFNULL(c.ScedCode,'') as CWCS_CourseCode, cs.TermCode, cs.SectionID , cs.PartTimeOpenEnrollmentDistrict , gs.TermType , gs.IsYearSem1Gr , gs.IsTermGrade , gs.IsSubTerm1Gr , gs.IsSubTerm2Gr , gs.IsSubTerm3Gr , gs.Divisor , sg.ExamGrade , sg.YearGrade , sg.Qtr1Grade , sg.Qtr2Grade , sg.Qtr3Grade , sg.Qtr4Grade , sg.Sem1Grade , sg.Sem2Grade , sg.Tri1Grade , sg.Tri2Grade , sg.Tri3Grade , sg.Hex1Grade , sg.Hex2Grade , sg.Hex3Grade , sg.Hex4Grade , sg.Hex5Grade , sg.Hex6Grade , sg.SummerGrade "
                        + " FROM " + gradesPrimaryTable + " sg "
                        + " INNER JOIN " + studentsPrimaryTable + " s "
                        + "  ON sg.StuRefNum=s.StuRefNum"
                        + " JOIN " + coursesectionsDataTable + " cs "
                        + "  ON cs.CourseNum = sg.Courses "
                        + "  AND cs.SectionID = sg.Sections "
                        + " JOIN " + coursesDataTable + " c "
                        + "  ON c.CourseNum = cs.CourseNum "
                        + " JOIN " + gradingSchemesTable + " gs "
                        + "  ON gs.GradingSchemeID = c.GradingSchemeID "
                        + " JOIN " + contactOthersTable + " scro "
                        + "  ON s.StuRefNum = scro.StuRefNum "
                        + " WHERE s.DbBuildingNumber=" + dbBldgNum.ToString()
                        + " AND s.IsIncludeInStateReporting = 1 "
                        + " AND c.ScedCode <> '' "
                        + termFilter
                        + " AND s.Grade < 98;";

        DataTable dtStuSchedules = DataAccess.RunSqlQuerywithDataTable(courses_sql);

        string getPlaces = "SELECT DISTINCT s.BuildingNumber FROM " + studentsPrimaryTable + " s "
                        + " WHERE s.DbBuildingNumber=" + dbBldgNum.ToString()
                        + " AND s.IsIncludeInStateReporting=1";

        DataTable dtPlaces = DataAccess.RunSqlQuerywithDataTable(getPlaces);

        string getCompletionStatuses = "SELECT cs.CompletionStatus, "
                                        + " cs.ZenretixGrade "
                                        + " FROM " + completionStatusWITable + " cs;";

        DataTable dtCompletionStatus = DataAccess.RunSqlQuerywithDataTable(getCompletionStatuses);

        //get cwcs grade earned values
        string getCWCSGradeEarned = "SELECT cs.GradeEarned, "
                                        + " cs.ZenretixGrade "
                                        + " FROM " + cwcsgradeearnedWITable + " cs;";

        // Maps grade names to GradeEarned codes, which GetCWCSGrEarn uses before falling back to a
        // numeric value.
        DataTable dtCWCSGradeEarned = DataAccess.RunSqlQuerywithDataTable(getCWCSGradeEarned);

        //header
        bool succHeader = false;
        // The 01 header carries the todays_date text, the sequence padded to five digits (41
        // becomes 00041), the literal CW1 and the unpadded district number.
        DataRow outputRow = dt_output_records.NewRow();
        outputRow[0] = "01";
        outputRow[1] = todays_date;
        outputRow[2] = sequenceNumb.ToString().PadLeft(5, '0');
        outputRow[3] = "CW1";
        outputRow[4] = Lic_Specs.CurrentBuildingSpecs().lic_DistNum;
        // Unused columns are set to empty strings so they do not hold DBNull.
        for (int k = 5; k < dt_output_records.Columns.Count; k++) { outputRow[k] = ""; }
        dt_output_records.Rows.Add(outputRow);

        string term_desc = "";
        int cumGpaTermType = 3;
        for (int t = 0; t < dtPlaces.Rows.Count; t++)
        {
            string the_building = dtPlaces.Rows[t]["BuildingNumber"].ToString();
            //Cover the grading terms for the school					
            for (short i = 0; i < 36; i++)// for each possible
            {
                // Resetting the flag for each term index means each building and term index pair
                // gets its own 02 header, and only when at least one record matches.
                succHeader = false;
                if (Grades.IsTermInEnvelopeTerm(gpaTerms, i))
                {
                    term_desc = gradeTermDesc[i];
                    string buildingfilter = "BuildingNumber = " + the_building;
                    DataRow[] gradeRecords = dtStuSchedules.Select(buildingfilter);
                    if (gradeRecords.Length > 0)
                    {
                        for (int k = 0; k < gradeRecords.Length; k++)
                        {
                            if (gradeRecords[k]["BuildingNumber"].ToString() == the_building)
                            {
                                int[] CumulativeGPATermNums = new int[6];
                                int[] CumulativeGPATermIndices = new int[6];
                                int courseTermType = gradeRecords[k]["CourseTermType"].ToString() == "" ? 0 : Convert.ToInt32(gradeRecords[k]["CourseTermType"]);
                                int courseTermCode = gradeRecords[k]["TermCode"].ToString() == "" ? 0 : Convert.ToInt32(gradeRecords[k]["TermCode"]);
                                bool isYearGrade = gradeRecords[k]["IsYearSem1Gr"].ToString() == "" ? false : Convert.ToBoolean(gradeRecords[k]["IsYearSem1Gr"]);
                                bool isMainGrade = gradeRecords[k]["IsTermGrade"].ToString() == "" ? false : Convert.ToBoolean(gradeRecords[k]["IsTermGrade"]);
                                bool isSubtermGrade = gradeRecords[k]["IsSubTerm1Gr"].ToString() == "" ? false : Convert.ToBoolean(gradeRecords[k]["IsSubTerm1Gr"]);
                                bool isSemesterGrade = gradeRecords[k]["IsSubTerm3Gr"].ToString() == "" ? false : Convert.ToBoolean(gradeRecords[k]["IsSubTerm3Gr"]);
                                Grades.GetCumGPACourse(cumGpaTermType, courseTermType, courseTermCode, isYearGrade, isMainGrade, isSubtermGrade, isSemesterGrade, ref CumulativeGPATermNums, ref CumulativeGPATermIndices);
                                for (int h = 0; h < CumulativeGPATermNums[0]; h++)//check all decision nums for a match
                                {
                                    int gradeTermIndex = CumulativeGPATermIndices[h + 1];
                                    if (gradeTermIndex == i)
                                    {
                                        //successfully found grading term - include the grading record but first create a header record if it doesn't exist
                                        if (!succHeader)//if we still don't have a header record - create one
                                        {
                                            // The 02 row carries the padded building (45 becomes
                                            // 0045), the literal WS, the school year and the term
                                            // label for index i.
                                            DataRow outputCourseHead = dt_output_records.NewRow();
                                            outputCourseHead[0] = "02";
                                            outputCourseHead[1] = the_building.PadLeft(4, '0');
                                            outputCourseHead[2] = "WS";
                                            // The text is "20" followed by lic_yearAsOfFall + 1
                                            // without padding, so this presumes the sum has two
                                            // digits.
                                            outputCourseHead[3] = "20" + (Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1).ToString();
                                            outputCourseHead[4] = gradeTermDesc[i];

                                            for (int z = 5; z < dt_output_records.Columns.Count; z++) { outputCourseHead[z] = ""; }
                                            dt_output_records.Rows.Add(outputCourseHead);
                                            succHeader = true;
                                        }

                                        string courseNum = gradeRecords[k]["CourseNum"].ToString();
                                        desc = courseNum.PadLeft(3, '0') + "." + gradeRecords[k]["SectionID"].ToString().PadLeft(2, '0') + "." + term_desc;
                                        string course_name = gradeRecords[k]["CourseName"].ToString();
                                        string stu_name = gradeRecords[k]["LastName"].ToString() + ", " + gradeRecords[k]["FirstName"].ToString();
                                        // A GpaVal of 14 sets isPassFailCrs, and GetCWCSGrEarn
                                        // then writes NA for GRADE_EARNED. A null GpaVal makes
                                        // Convert throw.
                                        bool isPassFailCrs = Convert.ToInt32(gradeRecords[k]["GpaVal"]) == 14;
                                        // Picks the grade column that this grade-term code
                                        // selects. Unmapped codes give 0, which later yields
                                        // completion status F unless grade values hold a row with
                                        // LineNumber 0.
                                        int numericGrade = GetGradeNumber(CumulativeGPATermNums[h + 1], gradeRecords[k]);
                                        string check_grade = GetCWCSGradeEarned(numericGrade, dtGradeValues, dtCWCSGradeEarned, cwcs_grade_scale, isPassFailCrs);
                                        string completion_status1 = GetCompletionStatusForGrade(numericGrade, dtGradeValues, dtCompletionStatus);

                                        //record
                                        DataRow outputRecordDetail = dt_output_records.NewRow();
                                        string out_record = "03";

                                        state_id = gradeRecords[k]["GeneralStateID"].ToString();
                                        // IDs of two or more characters are zero-padded to ten. An
                                        // empty or one-character ID is written as it is.
                                        if (state_id.Length > 1) { state_id = state_id.PadLeft(10, '0'); }
                                        entry = gradeRecords[k]["EntryDateSchool"].ToString();
                                        entry = CheckDate(entry);
                                        // A student grade of 9 becomes "09"; it stays numeric here
                                        // because GetCreditEarned parses it.
                                        grade = gradeRecords[k]["StudentGrade"].ToString().PadLeft(2, '0');

                                        decimal courseWeight = Convert.ToDecimal(gradeRecords[k]["Weight"]);
                                        short divisor = Convert.ToInt16(gradeRecords[k]["Divisor"]);
                                        short grad_cred_val = Convert.ToInt16(gradeRecords[k]["GradCreditVal"]);
                                        // Credit is computed before a grade of 00 is replaced by a
                                        // placement code such as KG. Convert.ToInt16 in
                                        // GetCreditEarned would throw on that text.
                                        credit = GetCreditEarned(numericGrade, courseWeight, divisor, grad_cred_val, grade, dtGradeValues);
                                        // For grade zero, the KindergartenGroup from the query
                                        // decides the reported grade level through the school-data
                                        // lookup.
                                        if (grade == "00")
                                        {
                                            string str_KindergartenGroup = gradeRecords[k]["KindergartenGroup"].ToString();
                                            grade = GetGradeLevelPlacement(str_KindergartenGroup, dtGradeLevelPlacement);
                                        }
                                        decimal college_credit_possible = Convert.ToDecimal(gradeRecords[k]["CollegeCreditEarned"]);
                                        collegeCredit = GetCollegeCreditEarned(college_credit_possible, numericGrade, dtGradeValues);

                                        // Defaults to NA. A non-empty part-time district is
                                        // zero-padded to four digits, so 12 becomes 0012.
                                        DistrictNum_output = "NA";
                                        string partTimeDist = gradeRecords[k]["PartTimeOpenEnrollmentDistrict"].ToString();
                                        if (partTimeDist != null && partTimeDist != "")
                                        { DistrictNum_output = partTimeDist.PadLeft(4, '0'); }

                                        // A positive WSLS school number is zero-padded to four
                                        // digits; zero or a negative value writes an empty field.
                                        if (Convert.ToInt16(gradeRecords[k]["WslsSchool"]) > 0)
                                        { WSNS_output = gradeRecords[k]["WslsSchool"].ToString().PadLeft(4, '0'); }
                                        else
                                        { WSNS_output = ""; }

                                        //create row
                                        outputRecordDetail["RECORD_TYPE"] = out_record;
                                        outputRecordDetail["WSN_ID"] = state_id;
                                        outputRecordDetail["SECTION_ID"] = desc;
                                        outputRecordDetail["ENROLL_DATE"] = entry;
                                        // Padding here also turns an empty placement code into
                                        // "00", while two-character codes such as KG stay
                                        // unchanged.
                                        outputRecordDetail["GRADE_LEVEL"] = grade.PadLeft(2, '0');
                                        outputRecordDetail["COMPLETION_STATUS"] = completion_status1;
                                        outputRecordDetail["HS_CREDIT_EARNED"] = credit;
                                        outputRecordDetail["COLG_CREDIT_EARNED"] = collegeCredit;
                                        outputRecordDetail["GRADE_EARNED"] = check_grade;
                                        outputRecordDetail["PART_TIME_OPEN_ENROLLMENT_DISTRICT"] = DistrictNum_output;
                                        outputRecordDetail["WSLS_SCHOOL"] = WSNS_output;
                                        dt_output_records.Rows.Add(outputRecordDetail);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // The footer sets only columns 0 and 1, which are the two fields wrapQuotes quotes for
        // type 04. The other columns are left unassigned.
        DataRow footer = dt_output_records.NewRow();
        footer[0] = "04";
        footer[1] = "EOF";
        dt_output_records.Rows.Add(footer);
    }

    /// <summary>
    /// Looks up the KindergartenGroup as a LineNumber in the school-data rows and returns its
    /// joined placement code. A group with no matching line returns KG.
    /// </summary>
    protected string GetGradeLevelPlacement(string str_KindergartenGroup, DataTable the_grade_zero_groups)
    {
        string returned_grade_level = "";
        string grade_zero_record_filter = "LineNumber = " + str_KindergartenGroup.ToString();
        DataRow[] grade_level_row_matches = the_grade_zero_groups.Select(grade_zero_record_filter);
        if (grade_level_row_matches.Length > 0)
        {
            // Because of the LEFT JOIN, a school row with no matching placement code gives DBNull,
            // which ToString turns into an empty string.
            returned_grade_level = grade_level_row_matches[0]["GRADE_LEVEL_PLACEMENT"].ToString();
        }
        else
        {
            returned_grade_level = "KG";
        }
        return returned_grade_level;
    }

    /// <summary>
    /// Tries to produce the reported grade-earned code without using numbers. Pass/fail courses and
    /// grade numbers 1, 101 and 201 give NA. Any other grade is looked up by LineNumber for its
    /// Name, then that Name is matched in the grade-earned table. Returns false when either lookup
    /// fails, which leaves the output empty.
    /// </summary>
    protected bool GetCWCSGrEarn(out string out_grade_str, int the_grade, DataTable the_grade_values, DataTable the_cwcs_grade_earned, bool isPassFailCrs)
    {
        bool bSuccess = false;
        out_grade_str = "";
        if (isPassFailCrs)
        {
            out_grade_str = "NA";
            bSuccess = true;
        }
        else
        {
            // 1, 101 and 201 are the same numbers IsIncomplete accepts, so those grades get NA
            // here and completion status I.
            switch (the_grade)//special grades
            {
                case 1:
                case 101:
                case 201:
                    out_grade_str = "NA";
                    bSuccess = true;
                    break;
                default:
                    string filter1 = "LineNumber = " + the_grade.ToString();
                    DataRow[] grade_value_rows = the_grade_values.Select(filter1);
                    if (grade_value_rows.Length > 0)
                    {
                        string cwcs_name = grade_value_rows[0]["Name"].ToString();
                        // The match is an exact, untrimmed string comparison between the
                        // grade-value Name and ZenretixGrade.
                        string db_grade_filter = "ZenretixGrade='" + cwcs_name + "'";
                        DataRow[] completion_grade_rows = the_cwcs_grade_earned.Select(db_grade_filter);
                        if (completion_grade_rows.Length > 0)
                        {
                            out_grade_str = completion_grade_rows[0]["GradeEarned"].ToString();
                            bSuccess = true;
                        }
                    }
                    break;
            }
        }
        return bSuccess;
    }

    /// <summary>
    /// Returns the mapped grade-earned code when GetCWCSGrEarn finds one; otherwise it returns the
    /// grade's numeric value on the school's scale.
    /// </summary>
    protected string GetCWCSGradeEarned(int in_gradeNum, DataTable the_grade_values, DataTable the_cwcs_grade_earned, string cwcs_grade_scale, bool isPassFailCrs)
    {
        string out_grade_str = "";
        bool bGradeValueFound = GetCWCSGrEarn(out out_grade_str, in_gradeNum, the_grade_values, the_cwcs_grade_earned, isPassFailCrs);
        if (!bGradeValueFound)//Get grading value from the CWCS grade scale
        {
            // For example, a grade whose selected scale column holds 3.5 comes back as "3.500".
            out_grade_str = GetGradeValueForGrade(in_gradeNum, the_grade_values, cwcs_grade_scale);
        }
        return out_grade_str;
    }

    /// <summary>
    /// Returns the grade's Value, RaisedValue or LoweredValue, chosen by the scale string,
    /// formatted with three decimals. An unknown grade number or scale value gives "0.000".
    /// </summary>
    protected string GetGradeValueForGrade(int the_grade_num, DataTable the_grade_values, string the_cwcs_grade_scale)
    {
        decimal out_gradeval = new decimal();
        string gradeFilter = "LineNumber = " + the_grade_num.ToString();
        DataRow[] grade_value_rows = the_grade_values.Select(gradeFilter);
        if (grade_value_rows.Length > 0)
        {
            if (the_cwcs_grade_scale == "0")
            {
                out_gradeval = Convert.ToDecimal(grade_value_rows[0]["Value"]);
            }
            else if (the_cwcs_grade_scale == "1")
            {
                out_gradeval = Convert.ToDecimal(grade_value_rows[0]["RaisedValue"]);
            }
            else if (the_cwcs_grade_scale == "2")
            {
                out_gradeval = Convert.ToDecimal(grade_value_rows[0]["LoweredValue"]);
            }
        }
        // N3 formatting follows the current culture for the decimal and group separators.
        return out_gradeval.ToString("N3");
    }

    /// <summary>
    /// Grade numbers 1, 101 and 201 count as incomplete; every other number does not.
    /// </summary>
    protected bool IsIncomplete(int gradeNum)
    {
        switch (gradeNum)
        {
            case 1:
            case 101:
            case 201:
                return true;
            default: return false;
        }
    }

    /// <summary>
    /// The comparison is exact and case-sensitive, so the caller trims the value before passing it.
    /// </summary>
    protected bool IsFail(string the_grade)
    {
        return the_grade == "F";
    }
    protected bool IsPass(string the_grade)
    {
        return the_grade == "P";
    }

    /// <summary>
    /// Decides the completion status. Incomplete grade numbers give I. Otherwise the grade's Name
    /// is matched against the completion table: a ZenretixGrade of F or P gives that letter, and
    /// any other match gives its CompletionStatus. With no match, a credit-earning grade gives P.
    /// All remaining cases, including an unknown grade number, keep F.
    /// </summary>
    protected string GetCompletionStatusForGrade(int the_grade, DataTable the_grade_values, DataTable the_completion_statuses)
    {
        // F is the default, so a grade number with no grade-value row, such as 0 in most setups,
        // reports F.
        string compl_stat = "F";
        if (IsIncomplete(the_grade))
        {
            compl_stat = "I";
        }
        else
        {
            string filter1 = "LineNumber = " + the_grade.ToString();
            DataRow[] grade_value_rows = the_grade_values.Select(filter1);
            if (grade_value_rows.Length > 0)
            {
                string cwcs_name = grade_value_rows[0]["Name"].ToString();
                string db_grade_filter = "ZenretixGrade='" + cwcs_name + "'";
                DataRow[] completion_grade_rows = the_completion_statuses.Select(db_grade_filter);
                if (completion_grade_rows.Length > 0)
                {
                    // The row was matched on ZenretixGrade equal to the Name, so the trimmed value
                    // is that same grade text.
                    string zenretix_grade = completion_grade_rows[0]["ZenretixGrade"].ToString().Trim();
                    if (IsFail(zenretix_grade))
                    {
                        compl_stat = "F";
                    }
                    else if (IsPass(zenretix_grade))
                    {
                        compl_stat = "P";
                    }
                    else
                    {
                        compl_stat = completion_grade_rows[0]["CompletionStatus"].ToString();
                    }
                }
                else if (Convert.ToBoolean(grade_value_rows[0]["IsCredit"]))
                {
                    // A grade with no completion-table entry still passes when its IsCredit flag
                    // is set.
                    compl_stat = "P";
                }
            }
        }
        return compl_stat;
    }

    /// <summary>
    /// Awards weight divided by divisor, to three decimals, when the student's grade level is at
    /// least GradCreditVal and the grade's IsCredit flag is set. For example, weight 1 with divisor
    /// 2 gives "0.500"; every other case gives "0.000".
    /// </summary>
    protected string GetCreditEarned(int the_grade, decimal weight, short divisor, short grad_cred_val, string grade_level, DataTable the_grade_values)
    {
        decimal the_earned = 0;
        // grade_level has to be numeric text such as "09"; a code like KG would make
        // Convert.ToInt16 throw.
        if (Convert.ToInt16(grade_level) >= grad_cred_val)
        {
            string filter1 = "LineNumber = " + the_grade.ToString();
            DataRow[] grade_value_rows = the_grade_values.Select(filter1);
            if (grade_value_rows.Length > 0 && Convert.ToBoolean(grade_value_rows[0]["IsCredit"]))
            {
                // A divisor of zero or below yields no credit instead of dividing by zero.
                if (divisor > 0)
                {
                    the_earned = weight / divisor;
                }
                else
                {
                    the_earned = 0;
                }
            }
        }
        return the_earned.ToString("N3");
    }

    /// <summary>
    /// Returns the course's full college credit to three decimals when the grade counts as credit,
    /// otherwise "0.000".
    /// </summary>
    protected string GetCollegeCreditEarned(decimal college_credit_possible, int the_grade_num, DataTable the_grade_values)
    {
        string the_earned = "0.000";
        string filter1 = "LineNumber = " + the_grade_num.ToString();
        DataRow[] grade_value_rows = the_grade_values.Select(filter1);
        if (grade_value_rows.Length > 0 && Convert.ToBoolean(grade_value_rows[0]["IsCredit"]))
        {
            the_earned = college_credit_possible.ToString("N3");
        }
        return the_earned;
    }

    /// <summary>
    /// Maps a grade-term code to the schedule-grade column holding that term's grade number. For
    /// example, 103 reads Qtr2Grade and 116 reads YearGrade. 115 and any code not listed return 0,
    /// and a DBNull in the chosen column makes Convert.ToInt32 throw.
    /// </summary>
    protected int GetGradeNumber(int gradeTerms, DataRow r)
    {
        int gradeNum = 0;
        switch (gradeTerms)
        {
            case 100: gradeNum = Convert.ToInt32(r["Sem1Grade"]);
                break;
            case 101: gradeNum = Convert.ToInt32(r["Sem2Grade"]);
                break;
            case 102: gradeNum = Convert.ToInt32(r["Qtr1Grade"]);
                break;
            case 103: gradeNum = Convert.ToInt32(r["Qtr2Grade"]);
                break;
            case 104: gradeNum = Convert.ToInt32(r["Qtr3Grade"]);
                break;
            case 105: gradeNum = Convert.ToInt32(r["Qtr4Grade"]);
                break;
            case 106: gradeNum = Convert.ToInt32(r["Tri1Grade"]);
                break;
            case 107: gradeNum = Convert.ToInt32(r["Tri2Grade"]);
                break;
            case 108: gradeNum = Convert.ToInt32(r["Tri3Grade"]);
                break;
            case 109: gradeNum = Convert.ToInt32(r["Hex1Grade"]);
                break;
            case 110: gradeNum = Convert.ToInt32(r["Hex2Grade"]);
                break;
            case 111: gradeNum = Convert.ToInt32(r["Hex3Grade"]);
                break;
            case 112: gradeNum = Convert.ToInt32(r["Hex4Grade"]);
                break;
            case 113: gradeNum = Convert.ToInt32(r["Hex5Grade"]);
                break;
            case 114: gradeNum = Convert.ToInt32(r["Hex6Grade"]);
                break;
            case 117: gradeNum = Convert.ToInt32(r["SummerGrade"]);
                break;
            case 116: gradeNum = Convert.ToInt32(r["YearGrade"]);
                break;
            default: gradeNum = 0;
                break;
        }
        return gradeNum;
    }
    /// <summary>
    /// Returns two empty tables that share a single string column named ERROR. Index 0 is the clone
    /// and index 1 is the original, and Check_Errors uses the first for the summary and clones the
    /// second for its error lists.
    /// </summary>
    protected DataTable[] loadDT_summary()
    {
        DataTable dt_summary = new DataTable();
        DataTable dt2 = new DataTable();
        DataColumn myColumn = new DataColumn();

        DataTable[] divideDT = new DataTable[2];

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "ERROR";
        dt_summary.Columns.Add(myColumn);
        dt2 = dt_summary.Clone();
        divideDT[0] = dt2;
        divideDT[1] = dt_summary;
        return divideDT;
    }
}
