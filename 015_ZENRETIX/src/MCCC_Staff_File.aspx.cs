/*
 * Builds a staff and course-section XML submission for the current building and school year, and
 * checks the same schedule data for problems before it is exported. On first load, in the branch
 * that does not return early, it picks which year-specific message placeholder and export controls
 * to show, then runs Check_Errors. Check_Errors queries the course sections that have enrolled
 * students and expands each one into its grading terms. It then records errors by category and
 * binds a summary of the calendar periods and terms in use. Create_MCCC_Staff_table runs a similar
 * query and writes the XML as a one-column DataTable of text pieces built by CreateStartStr,
 * CreateValStr and CreateEndStr, then hands it to the export routine through session entries. Both
 * paths read the school year from session and the building from Lic_Specs, and both label terms
 * through GetMCCCTermNumber and GetMCCCTermType.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Text;
using PrireTia;
using ZENRETIXBinaryFile;
using TelmeLio;
using ObvaDor;
using DorneNia;
using BririVio;


public partial class MCCC_Staff_File : System.Web.UI.Page
{
    protected global::progress Progress1;
    /// <summary>
    /// Page_Load makes exactly one of pnl_indistrict and pnl_notindistrict visible on first load,
    /// chosen by Lic_Specs.LoggedIntoDistrict().
    /// </summary>
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
    protected global::System.Web.UI.WebControls.Label lbl_indistrict;
    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected global::System.Web.UI.UpdatePanel update_panel_search;
    protected global::System.Web.UI.WebControls.Label Label3;
    protected global::System.Web.UI.WebControls.Label lbl_mccc_link;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_export_enabled;
    protected global::System.Web.UI.WebControls.Label lbl_message1;
    protected global::System.Web.UI.WebControls.Label lbl_message2;
    protected global::System.Web.UI.WebControls.Button btn_check_errors;
    protected global::System.Web.UI.WebControls.Button btn_print_errors;
    protected global::System.Web.UI.WebControls.Button btn_capture;
    /// <summary>
    /// Each placeholder and label pair here is named by the two-digit start and end years of a
    /// school year. Page_Load shows only the pair whose start year equals the session school year.
    /// </summary>
    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_0910;
    protected global::System.Web.UI.WebControls.Label lbl_message_0910;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_1011;
    protected global::System.Web.UI.WebControls.Label lbl_message_1011;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_1112;
    protected global::System.Web.UI.WebControls.Label lbl_message_1112;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_1213;
    protected global::System.Web.UI.WebControls.Label lbl_message_1213;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_1314;
    protected global::System.Web.UI.WebControls.Label lbl_message_1314;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_1415;
    protected global::System.Web.UI.WebControls.Label lbl_message_1415;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_1516;
    protected global::System.Web.UI.WebControls.Label lbl_message_1516;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_1617;
    protected global::System.Web.UI.WebControls.Label lbl_message_1617;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_1718;
    protected global::System.Web.UI.WebControls.Label lbl_message_1718;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_1819;
    protected global::System.Web.UI.WebControls.Label lbl_message_1819;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_1920;
    protected global::System.Web.UI.WebControls.Label lbl_message_1920;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_2021;
    protected global::System.Web.UI.WebControls.Label lbl_message_2021;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_2122;
    protected global::System.Web.UI.WebControls.Label lbl_message_2122;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_2223;
    protected global::System.Web.UI.WebControls.Label lbl_message_2223;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_2324;
    protected global::System.Web.UI.WebControls.Label lbl_message_2324;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_2425;
    protected global::System.Web.UI.WebControls.Label lbl_message_2425;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_2526;
    protected global::System.Web.UI.WebControls.Label lbl_message_2526;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_mccc_messages_2627;
    protected global::System.Web.UI.WebControls.Label lbl_message_2627;
    /// <summary>
    /// Check_Errors binds rpt_summary every time it runs. Page_Load sets whether pnl_summary is
    /// visible on first load, based on the school year.
    /// </summary>
    protected global::System.Web.UI.UpdatePanel update_panel_summary;
    protected global::System.Web.UI.WebControls.Panel pnl_summary;
    protected global::System.Web.UI.WebControls.Label lbl_summary;
    protected global::System.Web.UI.WebControls.Repeater rpt_summary;
    /// <summary>
    /// Each error category has a label and repeater pair. Check_Errors hides every pair when it
    /// starts and shows only the pairs whose category found errors.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_file_folder_errors;
    protected global::System.Web.UI.WebControls.Repeater rpt_file_folder_errors;
    protected global::System.Web.UI.WebControls.Label lbl_site_number_errors;
    protected global::System.Web.UI.WebControls.Repeater rpt_site_number_errors;
    protected global::System.Web.UI.WebControls.Label lbl_academic_year_number_errors;
    protected global::System.Web.UI.WebControls.Repeater rpt_academic_year_number_errors;
    protected global::System.Web.UI.WebControls.Label lbl_calendar_number_errors;
    protected global::System.Web.UI.WebControls.Repeater rpt_calendar_number_errors;
    protected global::System.Web.UI.WebControls.Label lbl_instructional_method_errors;
    protected global::System.Web.UI.WebControls.Repeater rpt_instructional_method_errors;
    protected global::System.Web.UI.WebControls.Label lbl_ee_instructional_approach_errors;
    protected global::System.Web.UI.WebControls.Repeater rpt_ee_instructional_approach_errors;
    protected global::System.Web.UI.WebControls.Label lbl_ee_instructional_approach_implementation_errors;
    protected global::System.Web.UI.WebControls.Repeater rpt_ee_instructional_approach_implementation_errors;
    protected global::System.Web.UI.WebControls.Label lbl_ee_site_based_initiative_errors;
    protected global::System.Web.UI.WebControls.Repeater rpt_ee_site_based_initiative_errors;
    protected global::System.Web.UI.WebControls.Label lbl_ee_site_based_initiative_implementation_errors;
    protected global::System.Web.UI.WebControls.Repeater rpt_ee_site_based_initiative_implementation_errors;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Registering btn_capture as a postback control makes a click on it do a full postback
        // even inside an UpdatePanel. A response that sends a file download cannot be delivered
        // through a partial update.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this.btn_capture);

        // Convert.ToInt16 turns a missing session entry (null) into 0. A year of 0 matches no
        // placeholder below and falls into the default branch of the switch.
        Int16 in_schoolspecsyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        if (!this.Page.IsPostBack)
        {
            // Only the not-in-district path continues. When LoggedIntoDistrict() is true, the
            // in-district panel is shown and the method returns at once. So the privilege call,
            // the year placeholders, the export controls and Check_Errors all run only when it is
            // false.
            if (Lic_Specs.LoggedIntoDistrict() == false)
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

            CurrentUserSettings.GetCurrentUserPriv(7);

            // At most one message placeholder is shown: the one whose start year equals the
            // session year. For example, year 2024 shows ph_mccc_messages_2425 only, and years
            // outside 2009 to 2026 show none.
            ph_mccc_messages_0910.Visible = in_schoolspecsyear == 2009;
            ph_mccc_messages_1011.Visible = in_schoolspecsyear == 2010;
            ph_mccc_messages_1112.Visible = in_schoolspecsyear == 2011;
            ph_mccc_messages_1213.Visible = in_schoolspecsyear == 2012;
            ph_mccc_messages_1314.Visible = in_schoolspecsyear == 2013;
            ph_mccc_messages_1415.Visible = in_schoolspecsyear == 2014;
            ph_mccc_messages_1516.Visible = in_schoolspecsyear == 2015;
            ph_mccc_messages_1617.Visible = in_schoolspecsyear == 2016;
            ph_mccc_messages_1718.Visible = in_schoolspecsyear == 2017;
            ph_mccc_messages_1819.Visible = in_schoolspecsyear == 2018;
            ph_mccc_messages_1920.Visible = in_schoolspecsyear == 2019;
            ph_mccc_messages_2021.Visible = in_schoolspecsyear == 2020;
            ph_mccc_messages_2122.Visible = in_schoolspecsyear == 2021;
            ph_mccc_messages_2223.Visible = in_schoolspecsyear == 2022;
            ph_mccc_messages_2324.Visible = in_schoolspecsyear == 2023;
            ph_mccc_messages_2425.Visible = in_schoolspecsyear == 2024;
            ph_mccc_messages_2526.Visible = in_schoolspecsyear == 2025;
            ph_mccc_messages_2627.Visible = in_schoolspecsyear == 2026;
            // The export controls and the summary panel are shown only for 2025, and only when the
            // beta-test membership check returns true. Every other year hides both, including 0
            // from a missing session value.
            switch (in_schoolspecsyear)
            {
                case 2026:
                    ph_mccc_export_enabled.Visible = false;
                    pnl_summary.Visible = false;
                    break;
                case 2025:
                    ph_mccc_export_enabled.Visible = BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-6496");
                    pnl_summary.Visible = BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-6496");
                    break;
                case 2024:
                case 2023:
                case 2022:
                case 2021:
                case 2020:
                case 2019:
                case 2018:
                case 2017:
                case 2016:
                case 2015:
                case 2014:
                case 2013:
                case 2012:
                case 2011:
                case 2010:
                case 2009:
                    ph_mccc_export_enabled.Visible = false;
                    pnl_summary.Visible = false;
                    break;
                default:
                    ph_mccc_export_enabled.Visible = false;
                    pnl_summary.Visible = false;
                    break;
            }
            // The print button is always made visible on first load. Check_Errors can enable it
            // but never disables it.
            btn_print_errors.Visible = true;

            // Running the check here fills the summary and error lists at first load, so results
            // appear without pressing the check button.
            Check_Errors();
        }
    }

    /// <summary>
    /// Returns an opening tag followed by a carriage return; for example, "Header" becomes
    /// "&lt;Header&gt;\r". The name is not escaped, so a caller can pass attributes inside it, as
    /// the root tag does with its schema location and xsi namespace.
    /// </summary>
    protected string CreateStartStr(string begin_str)
    {
        begin_str = "<" + begin_str + ">" + '\r';
        return begin_str;
    }

    /// <summary>
    /// Closing counterpart of CreateStartStr: "Header" becomes "&lt;/Header&gt;\r". Nothing tracks
    /// which elements are open, so callers must pair start and end calls in nesting order
    /// themselves.
    /// </summary>
    protected string CreateEndStr(string end_str)
    {
        end_str = "</" + end_str + ">" + '\r';
        return end_str;
    }

    /// <summary>
    /// Wraps a value in an element on one line; for example, ("TermType", "Q") gives
    /// "&lt;TermType&gt;Q&lt;/TermType&gt;\r". An empty value returns an empty string, so the
    /// element is left out entirely. Database nulls read through ToString() become "" and are
    /// dropped the same way. A null argument throws on Length. The value is inserted unescaped,
    /// which is why folder numbers pass through MassageStringForPermittedCharactersOnly first.
    /// </summary>
    protected string CreateValStr(string variable_str, string val_str)
    {
        if (val_str.Length > 0)
        {
            variable_str = "<" + variable_str + ">" + val_str + "</" + variable_str + ">" + '\r';
        }
        else
        {
            variable_str = "";
        }
        return variable_str;
    }
    /// <summary>
    /// Maps boolean text to lowercase XML form. Only "False" and "0" give "false"; every other
    /// input gives "true", including "", "false" and "no".
    /// </summary>
    protected string checkBool(string boolVal)
    {
        string returnVal = "true";
        if (boolVal == "False" || boolVal == "0")
        {
            returnVal = "false";
        }
        return returnVal;
    }

    /// <summary>
    /// Returns true when every character left after trimming is one of B, G, E, D, A, C, N or X.
    /// The test is case-sensitive, so "b" fails. An empty or all-space string has no characters to
    /// test and returns true, and null throws on Trim.
    /// </summary>
    protected bool CheckCourseLevel(string TempStr_str)
    {
        bool legalString = true;
        TempStr_str = TempStr_str.Trim();

        char[] TempChar_ch = TempStr_str.ToCharArray();

        string character_set = "BGEDACNX";

        for (int i = 0; i < TempChar_ch.Length; ++i)
        {
            if (!character_set.Contains(TempChar_ch[i].ToString()))
            {
                legalString = false;
            }
        }
        return legalString;
    }

    /// <summary>
    /// Works in two passes after trimming. The first pass turns every character outside the
    /// permitted set into a space, including tabs, line breaks and any non-ASCII letter. The second
    /// pass replaces the five XML-special characters with entities. Example: " Ab&lt;é&amp; " trims
    /// to "Ab&lt;é&amp;", then becomes "Ab&lt; &amp;" and finally "Ab&amp;lt; &amp;amp;".
    /// </summary>
    protected string MassageStringForPermittedCharactersOnly(string TempStr_str)
    {
        TempStr_str = TempStr_str.Trim();
        char[] TempChar_ch = TempStr_str.ToCharArray();

        string character_set = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789'`~!@#$%^&*()-_=+[{]}|;:,<.>/? \\\"";

        for (int i = 0; i < TempChar_ch.Length; ++i)
        {
            if (!character_set.Contains(TempChar_ch[i].ToString()))
            {
                TempChar_ch[i] = ' ';
            }
        }
        string modifiedStr = "";
        // The first pass has already replaced every non-ASCII character with a space, so each char
        // encodes to exactly one ASCII byte and asciibytes[i] stays aligned with TempChar_ch[i].
        // The values tested are the ASCII codes for double quote, ampersand, apostrophe, less-than
        // and greater-than.
        byte[] asciibytes = System.Text.Encoding.ASCII.GetBytes(TempChar_ch);
        for (int i = 0; i < TempChar_ch.Length; i++)
        {
            if (asciibytes[i] == 34)
                modifiedStr += "&quot;";
            else if (asciibytes[i] == 38)
                modifiedStr += "&amp;";
            else if (asciibytes[i] == 39)
                modifiedStr += "&apos;";
            else if (asciibytes[i] == 60)
                modifiedStr += "&lt;";
            else if (asciibytes[i] == 62)
                modifiedStr += "&gt;";
            else
                modifiedStr += ((char)TempChar_ch[i]).ToString();
        }
        return modifiedStr;
    }


    /// <summary>
    /// Click handler for the export. Create_MCCC_Staff_table both builds the XML table and starts
    /// the file export itself.
    /// </summary>
    protected void Export_XML(object sender, EventArgs e)
    {
        DataTable outfile_dtable = Create_MCCC_Staff_table();
    }

    /// <summary>
    /// Builds the submission as a one-column table in which each row holds a piece of XML text, and
    /// row order is document order. The root and header lines come first, then one row per query
    /// row holding all of that section's term records, then the closing tags. Before returning, it
    /// stores the table and file name in session and calls Common.ExportFile_To_Text, so calling
    /// this method also triggers the export.
    /// </summary>
    protected DataTable Create_MCCC_Staff_table()
    {

        // These two early-education tables are filtered by fall year and building when read below,
        // once per call. Each course's entries are then picked out of them in memory.
        string tablename_healthyranges = "CourseEarlyEducationInstructionalApproach_MN";
        string tablename_studentheight = "CourseEarlyEducationSiteBasedInitiatives_MN";

        string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tablename_schedulegrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tablename_coursesections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string tablename_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tablename_rooms = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        string tablename_gradingschemes = "static_gradingschemes";
        string tablename_levelcodes = "static_CourseLevelCodes_MN";

        // Codes are zero-padded to fixed widths: building to 3, district to 4 and district type to
        // 2; for example, building "5" becomes "005". buildingnum_asint keeps the unpadded number
        // for the SQL filters.
        string buildingnum = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');
        string dist_num = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');
        string dist_type = Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, '0');
        string buildingnum_asint = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // The code treats lic_yearAsOfFall as two digits. If it is 24, year_nextyear is "25", the
        // header Year becomes "2025", and year_and_nextyear below is "2425".
        string year_nextyear = (Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1).ToString().PadLeft(2, '0');
        int zenretix_app_scoolspecsyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string year_and_nextyear = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall.ToString().PadLeft(2, '0') + (Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1).ToString().PadLeft(2, '0');

        // Today's date as yyyyMMdd. Eight digits fit in an Int32, so the numeric comparison orders
        // dates correctly: after the cutoff schemaVersion is "3", on or before it "2".
        string yearString = DateTime.Now.Date.Year.ToString();
        string monthString = DateTime.Now.Date.Month.ToString().PadLeft(2, '0');
        string dayString = DateTime.Now.Date.Day.ToString().PadLeft(2, '0');
        string dateString = yearString + monthString + dayString;

        string schemaVersion = "2";
        if (Convert.ToInt32(dateString) > 20150417)
        {
            schemaVersion = "3";
        }

        // Example: district "0012", building "005" and fall year 24 give
        // "MCCC_STAFF_0012005_2425_" followed by today's yyyyMMdd. ".xml" is added when the name
        // is stored in session.
        string filename = "MCCC_STAFF_" + dist_num + buildingnum + "_" + year_and_nextyear + "_" + dateString;

        // The root tag carries its attributes, so CreateStartStr writes them inside the opening
        // tag. The closing tag at the end is built from the bare element name. The schema file
        // referenced depends on schemaVersion.
        string startingTagStr = "MCCCStaffSubmission xsi:noNamespaceSchemaLocation=\"DistrictStaffSection_schema.xsd\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"";
        if (schemaVersion == "3")
        {
            startingTagStr = "MCCCStaffSubmission xsi:noNamespaceSchemaLocation=\"DistrictStaffSection_schema3.xsd\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"";
        }

        DataTable finalOut_dt = new DataTable();
        DataColumn colmn = new DataColumn();

        colmn.DataType = System.Type.GetType("System.String");
        colmn.ColumnName = "Record";
        finalOut_dt.Columns.Add(colmn);

        // CourseRecords
        DataTable coursesections_dt = new DataTable();
        // The joins through schedule grades and students keep only sections with at least one
        // scheduled student in this building, and DISTINCT removes repeats caused by several
        // students. Inner joins to level codes and grading schemes drop courses that have no
        // matching level or scheme. Left joins keep sections that lack a room or extra teachers,
        // leaving those columns null. Each section also needs a listed nonzero term code, a period
        // other than 255 and a non-blank state course code.
        coursesections_dt = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.CourseNum , c.UserCourseID , c.CourseName , rm.Site , c.AcademicYear , c.Calendar , c.RecordType, c.BlockLength , c.CourseTermType , c.ScedCode AS StateCourseCode , cl.CourseLevelShortDescription AS CourseLevelCode" +
            ", gs.IsSubTerm1Gr , gs.IsSubTerm3Gr , gs.IsTermGrade , gs.IsYearSem1Gr" +
            ", cs.SectionID , cs.TermCode , cs.Period , cs.IsFixedPeriod , cs.IsMarkingIndicator , cs.InstructionMethod , cs.InstructionLanguage , cs.InstructionMinutesPerTerm " +
            ", cs.Teacher as Teacher1 , cs.AdditionalTeacher1 AS Teacher2 , cs.AdditionalTeacher2 AS Teacher3 , cs.AdditionalTeacher3 AS Teacher4 " +
            ", cs.IsTeacherOfRecord_Primary AS Teacher1_OfRecord , cs.IsTeacherOfRecord_AddTeach1 AS Teacher2_OfRecord , cs.IsTeacherOfRecord_AddTeach2 AS Teacher3_OfRecord , cs.IsTeacherOfRecord_AddTeach3 AS Teacher4_OfRecord " +
            ", tch.FileFolder AS Teacher1_FileFolder , tcha1.FileFolder AS Teacher2_FileFolder , tcha2.FileFolder AS Teacher3_FileFolder , tcha3.FileFolder AS Teacher4_FileFolder " +
            " FROM " + tablename_schedulegrades + " sg " +
            " JOIN " + tablename_students + " s " +
            " ON sg.StuRefNum = s.StuRefNum " +
            " JOIN " + tablename_coursesections + " cs " +
            " ON sg.Courses = cs.CourseNum " +
            " AND sg.Sections = cs.SectionID " +
            " JOIN " + tablename_courses + " c " +
            " ON cs.CourseNum = c.CourseNum " +
            " JOIN " + tablename_levelcodes + " cl " +
            " ON cl.CodeNumber = c.CourseLevel " +
            " JOIN " + tablename_gradingschemes + " gs " +
            " ON c.GradingSchemeID = gs.GradingSchemeID " +
            " LEFT JOIN " + tablename_rooms + " rm " +
            " ON cs.Room = rm.RoomNumber " +
            " LEFT JOIN " + tablename_teachers + " tch " +
            " ON cs.Teacher = tch.TeacherNumber " +
            " LEFT JOIN " + tablename_teachers + " tcha1 " +
            " ON cs.AdditionalTeacher1 = tcha1.TeacherNumber " +
            " LEFT JOIN " + tablename_teachers + " tcha2 " +
            " ON cs.AdditionalTeacher2 = tcha2.TeacherNumber " +
            " LEFT JOIN " + tablename_teachers + " tcha3 " +
            " ON cs.AdditionalTeacher3 = tcha3.TeacherNumber " +
            " WHERE s.DbBuildingNumber = " + buildingnum_asint +
            " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 " +
            " AND cs.Period IS NOT NULL AND cs.Period <> 255 " +
            " AND cs.TermCode IN (1,2,3,4,5, 6,7,8,9,10, 11,12,13,14,15, 16,17,35) " +
            " AND c.ScedCode <> '' AND c.ScedCode <> ' ' AND c.ScedCode IS NOT NULL " +
            " ORDER BY c.CourseNum;");

        // Instructional approaches for early education
        string queryStr = "SELECT * FROM " + tablename_healthyranges + " WHERE YearAsOfFall = " + zenretix_app_scoolspecsyear + " AND BuildingNumber = " + buildingnum_asint + ";";
        DataTable early_education_instr_approach_dt = DataAccess.RunSqlQuerywithDataTable(queryStr);
        queryStr = "SELECT * FROM " + tablename_studentheight + " WHERE YearAsOfFall = " + zenretix_app_scoolspecsyear + " AND BuildingNumber = " + buildingnum_asint + ";";
        DataTable early_education_site_based_dt = DataAccess.RunSqlQuerywithDataTable(queryStr);

        // Collects the distinct site numbers for the header, in order of first appearance. A
        // section with no matching room has a null Site, which pads to "000" and is skipped here,
        // though its section record still writes SiteNumber 000.
        DataTable distinct_site_numbers = new DataTable();
        DataColumn temp_clmn = new DataColumn();
        temp_clmn.DataType = System.Type.GetType("System.String");
        temp_clmn.ColumnName = "Site";
        distinct_site_numbers.Columns.Add(temp_clmn);
        string site_number = "";

        for (int i = 0; i < coursesections_dt.Rows.Count; ++i)
        {
            site_number = coursesections_dt.Rows[i]["Site"].ToString().PadLeft(3, '0');
            if (site_number != "000")
            {
                // Every value is padded to three characters before this quoted text comparison, so
                // "5" and "005" cannot both be added.
                if (distinct_site_numbers.Select("Site = '" + site_number + "'").Length == 0)
                {
                    DataRow temp_row = distinct_site_numbers.NewRow();
                    temp_row["Site"] = site_number;
                    distinct_site_numbers.Rows.Add(temp_row);
                }
            }
        }

        DataRow currentRow_dt;

        // The root opening tag and SchemaVersion come first. The Header block follows, with
        // OrganizationID, Year, the distinct Sites and the vendor name.
        currentRow_dt = finalOut_dt.NewRow();
        currentRow_dt["Record"] = CreateStartStr(startingTagStr);
        finalOut_dt.Rows.Add(currentRow_dt);

        currentRow_dt = finalOut_dt.NewRow();
        currentRow_dt["Record"] = CreateValStr("SchemaVersion", schemaVersion);
        finalOut_dt.Rows.Add(currentRow_dt);

        // Header Record
        currentRow_dt = finalOut_dt.NewRow();
        currentRow_dt["Record"] = CreateStartStr("Header");
        finalOut_dt.Rows.Add(currentRow_dt);

        currentRow_dt = finalOut_dt.NewRow();
        currentRow_dt["Record"] = CreateStartStr("OrganizationID");
        finalOut_dt.Rows.Add(currentRow_dt);

        currentRow_dt = finalOut_dt.NewRow();
        currentRow_dt["Record"] = CreateValStr("UnitNumber", dist_num);
        finalOut_dt.Rows.Add(currentRow_dt);

        currentRow_dt = finalOut_dt.NewRow();
        currentRow_dt["Record"] = CreateValStr("UnitType", dist_type);
        finalOut_dt.Rows.Add(currentRow_dt);

        currentRow_dt = finalOut_dt.NewRow();
        currentRow_dt["Record"] = CreateEndStr("OrganizationID");
        finalOut_dt.Rows.Add(currentRow_dt);

        currentRow_dt = finalOut_dt.NewRow();
        // "20" is put in front of the two-digit next year, so Year is the later calendar year of
        // the pair, for example 2025 for 2425.
        currentRow_dt["Record"] = CreateValStr("Year", "20"+year_nextyear);
        finalOut_dt.Rows.Add(currentRow_dt);

        currentRow_dt = finalOut_dt.NewRow();
        currentRow_dt["Record"] = CreateStartStr("Sites");
        finalOut_dt.Rows.Add(currentRow_dt);

        // If no section has a nonzero site, Sites is written with no SiteNumber children.
        foreach (DataRow row in distinct_site_numbers.Rows)
        {
            currentRow_dt = finalOut_dt.NewRow();
            currentRow_dt["Record"] = CreateValStr("SiteNumber", row["Site"].ToString());
            finalOut_dt.Rows.Add(currentRow_dt);
        }

        currentRow_dt = finalOut_dt.NewRow();
        currentRow_dt["Record"] = CreateEndStr("Sites");
        finalOut_dt.Rows.Add(currentRow_dt);

        currentRow_dt = finalOut_dt.NewRow();
        currentRow_dt["Record"] = CreateValStr("VendorName", "ZENRETIX");
        finalOut_dt.Rows.Add(currentRow_dt);

        currentRow_dt = finalOut_dt.NewRow();
        currentRow_dt["Record"] = CreateEndStr("Header");
        finalOut_dt.Rows.Add(currentRow_dt);

        currentRow_dt = finalOut_dt.NewRow();
        currentRow_dt["Record"] = CreateStartStr("CourseSectionRecords");
        finalOut_dt.Rows.Add(currentRow_dt);

        // int_period is reused below, first as the starting period and then as each additional
        // teacher's number. val_blockindex holds each row's block length. val_blockindex2 is the
        // fixed first argument passed to Grades.GetCumGPACourse.
        int int_period = 0;
        int int_period1 = 0;
        int val_blockindex = 0;
        int val_blockindex2 = 3;
        foreach (DataRow row in coursesections_dt.Rows)
        {

            // Each query row gets its own output row, whose text gathers every term record of that
            // section. Null term codes and grading-scheme flags read as "" and default to 0 or
            // false.
            DataRow currentRow_dt2 = finalOut_dt.NewRow();
            StringBuilder currentRowBuilder = new StringBuilder();
            int[] numOfLevels = new int[6];
            int[] gTerm = new int[6];
            int int_term = row["CourseTermType"].ToString() == "" ? 0 : Convert.ToInt32(row["CourseTermType"]);
            int int_cur_term = row["TermCode"].ToString() == "" ? 0 : Convert.ToInt32(row["TermCode"]);
            bool Is_YearSem1 = row["IsYearSem1Gr"].ToString() == "" ? false : Convert.ToBoolean(row["IsYearSem1Gr"]);
            bool Is_TermGr = row["IsTermGrade"].ToString() == "" ? false : Convert.ToBoolean(row["IsTermGrade"]);
            bool Is_SubTerm1Gr = row["IsSubTerm1Gr"].ToString() == "" ? false : Convert.ToBoolean(row["IsSubTerm1Gr"]);
            bool Is_SubTerm3Gr = row["IsSubTerm3Gr"].ToString() == "" ? false : Convert.ToBoolean(row["IsSubTerm3Gr"]);

            // Rows with RecordType "4" are skipped and add no output row. Any other row is added
            // even if nothing was appended to it, for example when no grading terms come back,
            // leaving an empty string in the table.
            if (row["RecordType"].ToString() != "4")
            {
                // The loop below reads numOfLevels[0] as the number of grading terms and gTerm[1]
                // onward as their codes. gTerm has six slots, so at most five terms can be read
                // from it.
                Grades.GetCumGPACourse(val_blockindex2, int_term, int_cur_term, Is_YearSem1, Is_TermGr, Is_SubTerm1Gr, Is_SubTerm3Gr, ref numOfLevels, ref gTerm);
                for (int i = 0; i < numOfLevels[0]; ++i)
                {
                    // Each grading term becomes its own CourseSectionRecord. Example: code 5 gives
                    // term type "Q" and number 2, so the term is written as Q2.
                    int gterm_actual = gTerm[i + 1];
                    int termNum = GetMCCCTermNumber(gterm_actual);
                    string termType = GetMCCCTermType(gterm_actual);
                    string schoolYear = "";
                    string calendarNum = "";
                    string s_FixedPeriod;
                    string s_MarkingInd;
                    string s_site;
                    string s_tch1;
                    string s_tch2;
                    string s_tch3;
                    string s_tch4;
                    // IsFixedPeriod is converted before the course code is checked, so every row
                    // reaching this loop must hold a value that converts to bool.
                    s_FixedPeriod = Convert.ToBoolean(row["IsFixedPeriod"]) == true ? "true" : "false";
                    s_MarkingInd = "";
                    s_site = "";
                    s_tch1 = "";
                    s_tch2 = "";
                    s_tch3 = "";
                    s_tch4 = "";
                    string courseLevel = row["CourseLevelCode"].ToString();
                    string courseCode = row["StateCourseCode"].ToString().Trim();
                    if (courseCode != "")
                    {
                        // The marking indicator and the four teacher-of-record flags are written
                        // as lowercase "true" or "false", and each must also convert to bool.
                        s_MarkingInd = Convert.ToBoolean(row["IsMarkingIndicator"]) == true ? "true" : "false";
                        s_tch1 = Convert.ToBoolean(row["Teacher1_OfRecord"]) == true ? "true" : "false";
                        s_tch2 = Convert.ToBoolean(row["Teacher2_OfRecord"]) == true ? "true" : "false";
                        s_tch3 = Convert.ToBoolean(row["Teacher3_OfRecord"]) == true ? "true" : "false";
                        s_tch4 = Convert.ToBoolean(row["Teacher4_OfRecord"]) == true ? "true" : "false";
                        string zenretixCourseNum = row["CourseNum"].ToString();

                        // From school year 2021 on, UserCourseID forms the local code; earlier
                        // years use CourseNum. The early-education lookup below always uses
                        // CourseNum, kept in zenretixCourseNum.
                        string courseNum = "";
                        if (zenretix_app_scoolspecsyear < 2021)
                        {
                            courseNum = row["CourseNum"].ToString();
                        }
                        else
                        {
                            courseNum = row["UserCourseID"].ToString();
                        }

                        // The local course code is the client's prefix followed by the course
                        // number padded to three digits; for example, prefix "P" and course "45"
                        // give "P045".
                        string courseNumLocal = Ralsavio.GetMCCCLocalCourseCodePrefix(Lic_Specs.GetClientNumAsLong()) +
                           courseNum.PadLeft(3, '0');

                        currentRowBuilder.Append(CreateStartStr("CourseSectionRecord"));
                        // The section code joins the local code, the two-digit section and the
                        // term label with dots; for example, "P045", section "3" and term Q2 give
                        // "P045.03.Q2".
                        string sectionCode = courseNumLocal + "." + row["SectionID"].ToString().PadLeft(2, '0') + "." + termType + termNum.ToString();
                        s_site = row["Site"].ToString().PadLeft(3, '0');
                        currentRowBuilder.Append(CreateValStr("SiteNumber", s_site));
                        currentRowBuilder.Append(CreateStartStr("Term"));
                        schoolYear = row["AcademicYear"].ToString();
                        currentRowBuilder.Append(CreateValStr("AcademicYearNumber", schoolYear));
                        calendarNum = row["Calendar"].ToString();
                        currentRowBuilder.Append(CreateValStr("CalendarNumber", calendarNum));
                        currentRowBuilder.Append(CreateValStr("TermType", termType));
                        currentRowBuilder.Append(CreateValStr("TermNumber", Convert.ToString(termNum)));
                        currentRowBuilder.Append(CreateEndStr("Term"));
                        currentRowBuilder.Append(CreateValStr("LocalCourseCode", courseNumLocal));
                        currentRowBuilder.Append(CreateValStr("SectionCode", sectionCode));

                        currentRowBuilder.Append(CreateStartStr("Periods"));
                        // Writes BlockLength + 1 consecutive periods, starting at Period. Period 2
                        // with BlockLength 1 gives PeriodNumber 2 and 3, and BlockLength 0 gives
                        // just 2.
                        val_blockindex = Convert.ToInt16(row["BlockLength"]);
                        int_period = Convert.ToInt16(row["Period"]);
                        for (int j = 0; j < val_blockindex + 1; j++)
                        {
                            int_period1 = int_period + j;
                            currentRowBuilder.Append(CreateValStr("PeriodNumber", int_period1.ToString()));
                        }
                        currentRowBuilder.Append(CreateEndStr("Periods"));

                        currentRowBuilder.Append(CreateValStr("MarkingIndicator", s_MarkingInd));
                        currentRowBuilder.Append(CreateValStr("InstructionMethodType", row["InstructionMethod"].ToString()));
                        // InstructionLanguageType is written only for the bilingual state codes,
                        // with the language padded to three digits. CourseIsBilingual throws on a
                        // non-numeric code; the empty catch swallows that, so the element is
                        // simply left out and the record continues.
                        try
                        {
                            if (CourseIsBilingual(courseCode) == true)
                            {
                                currentRowBuilder.Append(CreateValStr("InstructionLanguageType", row["InstructionLanguage"].ToString().PadLeft(3, '0')));
                            }
                        }
                        catch
                        {
                        }

                        currentRowBuilder.Append(CreateValStr("InstructionMinutesPerTerm", row["InstructionMinutesPerTerm"].ToString()));
                        currentRowBuilder.Append(CreateValStr("FixedPeriodIndicator", s_FixedPeriod));

                        // The primary teacher's StaffRecord is always written. Its folder number
                        // passes through MassageStringForPermittedCharactersOnly so markup
                        // characters are escaped, and an empty folder leaves FileFolderNumber out.
                        string fileFolderNum = "";
                        fileFolderNum = row["Teacher1_FileFolder"].ToString();
                        fileFolderNum = MassageStringForPermittedCharactersOnly(fileFolderNum);
                        currentRowBuilder.Append(CreateStartStr("StaffRecords"));
                        currentRowBuilder.Append(CreateStartStr("StaffRecord"));
                        currentRowBuilder.Append(CreateValStr("FileFolderNumber", fileFolderNum));
                        currentRowBuilder.Append(CreateValStr("TeacherOfRecordIndicator", s_tch1));
                        currentRowBuilder.Append(CreateEndStr("StaffRecord"));

                        // An additional teacher is written only when their number is from 1 to
                        // 1999; 0 and larger numbers are skipped. The column must hold a number,
                        // since it is converted before the range test.
                        int_period = Convert.ToInt16(row["Teacher2"]);
                        if ((int_period > 0) && (int_period < 2000))
                        {
                            currentRowBuilder.Append(CreateStartStr("StaffRecord"));
                            fileFolderNum = row["Teacher2_FileFolder"].ToString();
                            fileFolderNum = MassageStringForPermittedCharactersOnly(fileFolderNum);
                            currentRowBuilder.Append(CreateValStr("FileFolderNumber", fileFolderNum));
                            currentRowBuilder.Append(CreateValStr("TeacherOfRecordIndicator", s_tch2));
                            currentRowBuilder.Append(CreateEndStr("StaffRecord"));
                        }

                        int_period = Convert.ToInt16(row["Teacher3"]);
                        if ((int_period > 0) && (int_period < 2000))
                        {
                            currentRowBuilder.Append(CreateStartStr("StaffRecord"));
                            fileFolderNum = row["Teacher3_FileFolder"].ToString();
                            fileFolderNum = MassageStringForPermittedCharactersOnly(fileFolderNum);
                            currentRowBuilder.Append(CreateValStr("FileFolderNumber", fileFolderNum));
                            currentRowBuilder.Append(CreateValStr("TeacherOfRecordIndicator", s_tch3));
                            currentRowBuilder.Append(CreateEndStr("StaffRecord"));
                        }

                        int_period = Convert.ToInt16(row["Teacher4"]);
                        if ((int_period > 0) && (int_period < 2000))
                        {
                            currentRowBuilder.Append(CreateStartStr("StaffRecord"));
                            fileFolderNum = row["Teacher4_FileFolder"].ToString();
                            fileFolderNum = MassageStringForPermittedCharactersOnly(fileFolderNum);
                            currentRowBuilder.Append(CreateValStr("FileFolderNumber", fileFolderNum));
                            currentRowBuilder.Append(CreateValStr("TeacherOfRecordIndicator", s_tch4));
                            currentRowBuilder.Append(CreateEndStr("StaffRecord"));
                        }

                        currentRowBuilder.Append(CreateEndStr("StaffRecords"));

                        // Early-education blocks are added for a numeric state code of 81000 or
                        // more, or for course level "P". Each block always has at least one entry:
                        // when no stored rows match the course, a NONE/X placeholder entry is
                        // written.
                        if (IsEarlyEducationCourse(courseCode, courseLevel))
                        {
                            // Both preloaded tables are filtered with this unquoted expression on
                            // the internal course number. Every matching row becomes one entry, in
                            // table order.
                            string sQry_safe = "CourseNum=" + zenretixCourseNum;
                            currentRowBuilder.Append(CreateStartStr("EEInstructionalApproaches"));
                            DataRow[] eachApproachDataRow = early_education_instr_approach_dt.Select(sQry_safe);
                            if (eachApproachDataRow.Length > 0)
                            {
                                for (int icount = 0; icount < eachApproachDataRow.Length; ++icount)
                                {
                                    currentRowBuilder.Append(CreateStartStr("EEInstructionalApproach"));
                                    string instrApproachCode = eachApproachDataRow[icount]["InstructionalApproachCode"].ToString();
                                    string impCode = eachApproachDataRow[icount]["ImplementationCode"].ToString();
                                    currentRowBuilder.Append(CreateValStr("EEInstructionalApproachCode", instrApproachCode));
                                    currentRowBuilder.Append(CreateValStr("ImplementationCode", impCode));
                                    currentRowBuilder.Append(CreateEndStr("EEInstructionalApproach"));
                                }
                            }
                            else
                            {
                                currentRowBuilder.Append(CreateStartStr("EEInstructionalApproach"));
                                currentRowBuilder.Append(CreateValStr("EEInstructionalApproachCode", "NONE"));
                                currentRowBuilder.Append(CreateValStr("ImplementationCode", "X"));
                                currentRowBuilder.Append(CreateEndStr("EEInstructionalApproach"));
                            }
                            currentRowBuilder.Append(CreateEndStr("EEInstructionalApproaches"));


                            currentRowBuilder.Append(CreateStartStr("SiteBasedInitiatives"));
                            DataRow[] eachEarlyEducationDataRow = early_education_site_based_dt.Select(sQry_safe);
                            if (eachEarlyEducationDataRow.Length > 0)
                            {
                                for (int icount = 0; icount < eachEarlyEducationDataRow.Length; ++icount)
                                {
                                    currentRowBuilder.Append(CreateStartStr("SiteBasedInitiative"));
                                    string siteCode = eachEarlyEducationDataRow[icount]["SiteBasedInitiativesCode"].ToString();
                                    string impCode = eachEarlyEducationDataRow[icount]["ImplementationCode"].ToString();
                                    currentRowBuilder.Append(CreateValStr("SiteBasedInitiativeCode", siteCode));
                                    currentRowBuilder.Append(CreateValStr("ImplementationCode", impCode));
                                    currentRowBuilder.Append(CreateEndStr("SiteBasedInitiative"));
                                }
                            }
                            else
                            {
                                currentRowBuilder.Append(CreateStartStr("SiteBasedInitiative"));
                                currentRowBuilder.Append(CreateValStr("SiteBasedInitiativeCode", "NONE"));
                                currentRowBuilder.Append(CreateValStr("ImplementationCode", "X"));
                                currentRowBuilder.Append(CreateEndStr("SiteBasedInitiative"));
                            }
                            currentRowBuilder.Append(CreateEndStr("SiteBasedInitiatives"));
                        }
                        currentRowBuilder.Append(CreateEndStr("CourseSectionRecord"));
                    }
                }
                // The builder holds the records for every term of this section row, so they all go
                // into a single Record cell.
                currentRow_dt2["Record"] = currentRowBuilder.ToString();
                finalOut_dt.Rows.Add(currentRow_dt2);
            }
        }
        // Closing tags for the section list and the root end the document, matching the opening
        // rows written before the header.
        currentRow_dt = finalOut_dt.NewRow();
        currentRow_dt["Record"] = CreateEndStr("CourseSectionRecords");

        finalOut_dt.Rows.Add(currentRow_dt);
        currentRow_dt = finalOut_dt.NewRow();
        currentRow_dt["Record"] = CreateEndStr("MCCCStaffSubmission");
        finalOut_dt.Rows.Add(currentRow_dt);

        // These entries are set before Common.ExportFile_To_Text runs, since the call itself
        // passes only two flags. They hold the file name with ".xml", an empty delimiter, a header
        // row count of zero and the finished table.
        Session["ExportFileName"] = filename + ".xml";
        Session["ExportFileDelimiter"] = "";
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = finalOut_dt;
        Common.ExportFile_To_Text(false, false);
        return finalOut_dt;
    }

    /// <summary>
    /// Re-runs the same check that first load performs.
    /// </summary>
    protected void btn_check_errors_Click(object sender, EventArgs e)
    {
        Check_Errors();
    }

    /// <summary>
    /// Validates the section data that the export reads, without writing a file. Each query row is
    /// expanded into its grading terms the same way as in the export. For each term it flags a zero
    /// site, academic year or calendar, and bad teacher folder numbers, and it gathers the distinct
    /// terms and periods in use. Results go to the summary repeater and to the repeater of each
    /// category that found errors.
    /// </summary>
    protected void Check_Errors()
    {
        string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tablename_schedulegrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tablename_coursesections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string tablename_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tablename_rooms = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        string tablename_gradingschemes = "static_gradingschemes";
        string tablename_terms = "Static_Terms";
        // The building number is left unpadded here because it is used only in the SQL filters.
        string buildingnum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        int zenretix_app_scoolspecsyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Uses the same date cutoff as the export, so the summary reports the schema version the
        // export would use on the same day.
        string schemaVersion = "2";
        string yearString = DateTime.Now.Date.Year.ToString();
        string monthString = DateTime.Now.Date.Month.ToString().PadLeft(2, '0');
        string dayString = DateTime.Now.Date.Day.ToString().PadLeft(2, '0');
        string dateString = yearString + monthString + dayString;

        if (Convert.ToInt32(dateString) > 20150417)
        {
            schemaVersion = "3";
        }

        DataTable finalOut_dt = new DataTable();
        DataColumn colmn = new DataColumn();

        colmn.DataType = System.Type.GetType("System.String");
        colmn.ColumnName = "Record";
        finalOut_dt.Columns.Add(colmn);

        int fileFolderErrors = 0;
        int siteNumberErrors = 0;
        int academicYearNumberErrors = 0;
        int calendarNumberErrors = 0;
        int numInstrMethodErrors = 0;

        // loadDT_summary returns two empty one-column "ERROR" tables. Element [0] collects the
        // summary lines, and element [1] is the schema cloned for each error category below.
        DataTable[] errordt_array = new DataTable[2];

        errordt_array = loadDT_summary();

        DataTable summary_dt = errordt_array[0];
        DataTable dt_error = errordt_array[1];

        // Each category gets its own empty clone. Its label and repeater are hidden at the start
        // of every check, so a category with no errors this time shows nothing.
        DataTable dt_inst_method_errors = dt_error.Clone();
        lbl_instructional_method_errors.Visible = false;
        rpt_instructional_method_errors.Visible = false;

        DataTable dt_teacherfilef_errors = dt_error.Clone();
        lbl_file_folder_errors.Visible = false;
        rpt_file_folder_errors.Visible = false;

        DataTable dt_sitenumber_errors = dt_error.Clone();
        lbl_site_number_errors.Visible = false;
        rpt_site_number_errors.Visible = false;

        DataTable dt_academicyear_errors = dt_error.Clone();
        lbl_academic_year_number_errors.Visible = false;
        rpt_academic_year_number_errors.Visible = false;

        DataTable dt_calendar_errors = dt_error.Clone();
        lbl_calendar_number_errors.Visible = false;
        rpt_calendar_number_errors.Visible = false;

        DataTable dt_ee_instructional_approach_errors = dt_error.Clone();
        lbl_ee_instructional_approach_errors.Visible = false;
        rpt_ee_instructional_approach_errors.Visible = false;

        DataTable dt_ee_instructional_approach_implementation_errors = dt_error.Clone();
        lbl_ee_instructional_approach_implementation_errors.Visible = false;
        rpt_ee_instructional_approach_implementation_errors.Visible = false;

        DataTable dt_ee_site_based_initiative_errors = dt_error.Clone();
        lbl_ee_site_based_initiative_errors.Visible = false;
        rpt_ee_site_based_initiative_errors.Visible = false;

        DataTable dt_ee_site_based_initiative_implementation_errors = dt_error.Clone();
        lbl_ee_site_based_initiative_implementation_errors.Visible = false;
        rpt_ee_site_based_initiative_implementation_errors.Visible = false;

        // These two one-column string tables collect the distinct period numbers and term labels
        // such as "Q2" seen across all sections. They feed the two "needed in MCCC Calendar"
        // summary lines.
        DataTable dt_calendar_periods = new DataTable();
        DataColumn errCol = new DataColumn();

        errCol = new DataColumn();
        errCol.DataType = System.Type.GetType("System.String");
        errCol.ColumnName = "Period";
        dt_calendar_periods.Columns.Add(errCol);
        DataRow addrow_each = dt_calendar_periods.NewRow();

        DataTable dt_calendar_terms = new DataTable();
        errCol = new DataColumn();
        errCol.DataType = System.Type.GetType("System.String");
        errCol.ColumnName = "Term";
        dt_calendar_terms.Columns.Add(errCol);
        DataRow addrow_each2 = dt_calendar_terms.NewRow();

        // Same selection as the export, with two differences: it adds the term description from
        // Static_Terms, and it has no inner join to course level codes. So a course with no
        // matching level code is checked here but missing from the export.
        DataTable coursesections_dt = new DataTable();
        coursesections_dt = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.CourseNum , c.UserCourseID , c.CourseName , rm.Site" +
            ", c.AcademicYear , c.Calendar , c.BlockLength , c.CourseTermType , c.ScedCode AS StateCourseCode , c.RecordType" +
            ", gs.IsSubTerm1Gr , gs.IsSubTerm3Gr , gs.IsTermGrade , gs.IsYearSem1Gr" +
            ", cs.SectionID , cs.TermCode , tn.TermCodeDesc AS TermName , cs.Period , cs.IsFixedPeriod , cs.IsMarkingIndicator , cs.InstructionMethod" +
            ", cs.InstructionLanguage , cs.InstructionMinutesPerTerm , cs.Teacher AS Teacher1 , cs.AdditionalTeacher1 AS Teacher2" +
            ", cs.AdditionalTeacher2 AS Teacher3 , cs.AdditionalTeacher3 AS Teacher4" +
            ", cs.IsTeacherOfRecord_Primary AS Teacher1_OfRecord , cs.IsTeacherOfRecord_AddTeach1 AS Teacher2_OfRecord , " +
            "cs.IsTeacherOfRecord_AddTeach2 AS Teacher3_OfRecord , cs.IsTeacherOfRecord_AddTeach3 AS Teacher4_OfRecord " +
            ", tch.FileFolder AS Teacher1_FileFolder , tcha1.FileFolder AS Teacher2_FileFolder , tcha2.FileFolder AS Teacher3_FileFolder , tcha3.FileFolder AS Teacher4_FileFolder FROM " +
            tablename_schedulegrades + " sg " +
            " JOIN " + tablename_students + " s ON sg.StuRefNum = s.StuRefNum " +
            " JOIN " + tablename_coursesections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
            " JOIN " + tablename_courses + " c ON cs.CourseNum = c.CourseNum " +
            " JOIN " + tablename_gradingschemes + " gs ON c.GradingSchemeID = gs.GradingSchemeID " +
            " LEFT JOIN " + tablename_rooms + " rm ON cs.Room = rm.RoomNumber " +
            " LEFT JOIN " + tablename_teachers + " tch ON cs.Teacher = tch.TeacherNumber " +
            " LEFT JOIN " + tablename_teachers + " tcha1 ON cs.AdditionalTeacher1 = tcha1.TeacherNumber " +
            " LEFT JOIN " + tablename_teachers + " tcha2 ON cs.AdditionalTeacher2 = tcha2.TeacherNumber " +
            " LEFT JOIN " + tablename_teachers + " tcha3 ON cs.AdditionalTeacher3 = tcha3.TeacherNumber " +
            " LEFT JOIN " + tablename_terms + " tn ON cs.TermCode = tn.TermCode " +
            " WHERE s.DbBuildingNumber = " + buildingnum + " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 " +
            " AND cs.Period IS NOT NULL AND cs.Period <> 255 " +
            " AND cs.TermCode IN (1,2,3,4,5, 6,7,8,9,10, 11,12,13,14,15, 16,17,35) " +
            " AND c.ScedCode <> '' AND c.ScedCode <> ' ' AND c.ScedCode IS NOT NULL " +
            " ORDER BY c.CourseNum;");

        string tablename_healthyranges = "CourseEarlyEducationInstructionalApproach_MN";
        string tablename_studentheight = "CourseEarlyEducationSiteBasedInitiatives_MN";

        string queryStr = "SELECT * FROM " + tablename_healthyranges + " WHERE YearAsOfFall = " + zenretix_app_scoolspecsyear + " AND BuildingNumber = " + buildingnum + ";";
        DataTable early_education_instr_approach_dt = DataAccess.RunSqlQuerywithDataTable(queryStr);
        queryStr = "SELECT * FROM " + tablename_studentheight + " WHERE YearAsOfFall = " + zenretix_app_scoolspecsyear + " AND BuildingNumber = " + buildingnum + ";";
        DataTable early_education_site_based_dt = DataAccess.RunSqlQuerywithDataTable(queryStr);

        // The same fixed first argument to Grades.GetCumGPACourse that the export uses.
        int val_blockindex = 3;
        string courseNum = "";
        string courseName = "";
        string termName = "";
        string sectionId = "";
        string rec_type = "";
        bool found_it = false;

        // Unlike the export, RecordType "4" rows are not skipped here; only the folder-number
        // checks exempt them.
        foreach (DataRow row in coursesections_dt.Rows)
        {
            rec_type = row["RecordType"].ToString();
            int[] numOfLevels = new int[6];
            int[] gTerm = new int[6];

            int int_term = row["CourseTermType"].ToString() == "" ? 0 : Convert.ToInt32(row["CourseTermType"]);
            int int_cur_term = row["TermCode"].ToString() == "" ? 0 : Convert.ToInt32(row["TermCode"]);
            bool Is_YearSem1 = row["IsYearSem1Gr"].ToString() == "" ? false : Convert.ToBoolean(row["IsYearSem1Gr"]);
            bool Is_TermGr = row["IsTermGrade"].ToString() == "" ? false : Convert.ToBoolean(row["IsTermGrade"]);
            bool Is_SubTerm1Gr = row["IsSubTerm1Gr"].ToString() == "" ? false : Convert.ToBoolean(row["IsSubTerm1Gr"]);
            bool Is_SubTerm3Gr = row["IsSubTerm3Gr"].ToString() == "" ? false : Convert.ToBoolean(row["IsSubTerm3Gr"]);
            string courseCode = row["StateCourseCode"].ToString().Trim();
            string instrMethod = row["InstructionMethod"].ToString().Trim();
            // TermName comes from a left join, so an unknown term code leaves it empty in the
            // messages.
            termName = row["TermName"].ToString();
            if (zenretix_app_scoolspecsyear < 2021)
            {
                courseNum = row["CourseNum"].ToString();
            }
            else
            {
                courseNum = row["UserCourseID"].ToString();
            }

            courseName = row["CourseName"].ToString();
            sectionId = row["SectionID"].ToString().PadLeft(2, '0');

            // errors
            if (instrMethod == "")
            {
                // Checked once per query row, before term expansion and regardless of the state
                // code. Example message: "045  Algebra  Fall  SectionID:03 - instructional method
                // ...".
                lbl_instructional_method_errors.Text = "Instructional Method Errors";
                DataRow addrow4 = dt_inst_method_errors.NewRow();
                addrow4["ERROR"] = courseNum + "  " + courseName + "  " + termName + "  SectionID:" + sectionId + " - instructional method must be provided for all courses with a state course code ";
                dt_inst_method_errors.Rows.Add(addrow4);
                numInstrMethodErrors += 1;
            }
            Grades.GetCumGPACourse(val_blockindex, int_term, int_cur_term, Is_YearSem1, Is_TermGr, Is_SubTerm1Gr, Is_SubTerm3Gr, ref numOfLevels, ref gTerm);
            // Terms are expanded only for a non-blank trimmed state code; rows without one add no
            // term, period or folder errors.
            if (courseCode != "")
            {
                for (int i = 0; i < numOfLevels[0]; ++i)
                {
                    int gterm_actual = gTerm[i + 1];
                    int termNum = GetMCCCTermNumber(gterm_actual);
                    string termType = GetMCCCTermType(gterm_actual);

                    // A linear search keeps each term label once; for example, two sections both
                    // in Q2 add "Q2" only once.
                    found_it = false;
                    for (int j = 0; j < dt_calendar_terms.Rows.Count; ++j)
                    {
                        if (dt_calendar_terms.Rows[j]["Term"].ToString() == termType.ToString() + termNum.ToString())
                        {
                            found_it = true;
                            break;
                        }
                    }
                    if (found_it == false)
                    {
                        addrow_each2 = dt_calendar_terms.NewRow();
                        addrow_each2["Term"] = termType.ToString() + termNum.ToString();
                        dt_calendar_terms.Rows.Add(addrow_each2);
                    }
                    string errMessageBeginning = "";

                    // Each error line starts with "#", the three-digit course number, the
                    // two-digit section and the term label, for example "#045 Section:03 Term:Q2".
                    // The course number source switches at 2021, as elsewhere.
                    if (zenretix_app_scoolspecsyear < 2021)
                    {
                        errMessageBeginning = "#" + row["CourseNum"].ToString().PadLeft(3, '0') + " " + "Section:" + row["SectionID"].ToString().PadLeft(2, '0') + " Term:" + termType.ToString() + termNum.ToString();
                    }
                    else
                    {
                        errMessageBeginning = "#" + row["UserCourseID"].ToString().PadLeft(3, '0') + " " + "Section:" + row["SectionID"].ToString().PadLeft(2, '0') + " Term:" + termType.ToString() + termNum.ToString();
                    }

                    // A section without a matching room has a null Site, which pads to "000" and
                    // is reported here. Every check in this loop runs once per grading term, so a
                    // section spanning two terms adds two lines and counts twice.
                    if (row["Site"].ToString().PadLeft(3, '0') == "000")
                    {
                        lbl_site_number_errors.Text = "Room Site Number Errors";
                        DataRow addrow2 = dt_sitenumber_errors.NewRow();
                        addrow2["ERROR"] = errMessageBeginning + " " + courseName + " - " + "invalid site number ";
                        dt_sitenumber_errors.Rows.Add(addrow2);
                        siteNumberErrors += 1;
                    }

                    // Academic year and calendar are flagged only when they read exactly "0". A
                    // null reads as "" and is not flagged.
                    if (row["AcademicYear"].ToString() == "0")
                    {
                        lbl_academic_year_number_errors.Text = "Academic Year Number Errors";
                        DataRow addrow2 = dt_academicyear_errors.NewRow();
                        addrow2["ERROR"] = errMessageBeginning + " " + courseName + " - " + "invalid academic year number ";
                        dt_academicyear_errors.Rows.Add(addrow2);
                        academicYearNumberErrors += 1;
                    }

                    if (row["Calendar"].ToString() == "0")
                    {
                        lbl_calendar_number_errors.Text = "Calendar Number Errors";
                        DataRow addrow2 = dt_calendar_errors.NewRow();
                        addrow2["ERROR"] = errMessageBeginning + " " + courseName + " - " + "invalid calendar number ";
                        dt_calendar_errors.Rows.Add(addrow2);
                        calendarNumberErrors += 1;
                    }

                    // A folder number must be 6 or 7 characters long, and RecordType "4" rows are
                    // exempt. The primary teacher is always checked, so an empty folder (length 0)
                    // is reported.
                    string fileFolderNum = "";
                    fileFolderNum = row["Teacher1_FileFolder"].ToString();
                    if (fileFolderNum.Length != 6 && fileFolderNum.Length != 7 && rec_type != "4")
                    {
                        lbl_file_folder_errors.Text = "Teacher File Folder Number Errors";
                        DataRow addrow7 = dt_teacherfilef_errors.NewRow();
                        addrow7["ERROR"] = errMessageBeginning + " " + courseName + " - " + "invalid teacher file folder number for teacher 1";
                        dt_teacherfilef_errors.Rows.Add(addrow7);
                        fileFolderErrors += 1;
                    }

                    string fileFolderNum1 = row["Teacher2_FileFolder"].ToString();
                    // Additional teachers are checked unless their number reads exactly "0". A
                    // null number reads as "" and is still checked, so its empty folder gets
                    // reported. The export instead writes an extra teacher only for numbers 1 to
                    // 1999.
                    if ((row["Teacher2"].ToString() != "0") && ((fileFolderNum1.Length != 6 && fileFolderNum1.Length != 7) && rec_type != "4"))
                    {
                        lbl_file_folder_errors.Text = "Teacher File Folder Number Errors";
                        DataRow addrow7 = dt_teacherfilef_errors.NewRow();
                        addrow7["ERROR"] = errMessageBeginning + " " + courseName + " - " + "invalid teacher file folder number for teacher 2 ";
                        dt_teacherfilef_errors.Rows.Add(addrow7);
                        fileFolderErrors += 1;
                    }

                    string fileFolderNum2 = row["Teacher3_FileFolder"].ToString();
                    if ((row["Teacher3"].ToString() != "0") && ((fileFolderNum2.Length != 6 && fileFolderNum2.Length != 7) && rec_type != "4"))
                    {
                        lbl_file_folder_errors.Text = "Teacher File Folder Number Errors";
                        DataRow addrow7 = dt_teacherfilef_errors.NewRow();
                        addrow7["ERROR"] = errMessageBeginning + " " + courseName + " - " + "invalid teacher file folder number for teacher 3 ";
                        dt_teacherfilef_errors.Rows.Add(addrow7);
                        fileFolderErrors += 1;
                    }

                    string fileFolderNum3 = row["Teacher4_FileFolder"].ToString();
                    if ((row["Teacher4"].ToString() != "0") && ((fileFolderNum3.Length != 6 && fileFolderNum3.Length != 7) && rec_type != "4"))
                    {
                        lbl_file_folder_errors.Text = "Teacher File Folder Number Errors";
                        DataRow addrow7 = dt_teacherfilef_errors.NewRow();
                        addrow7["ERROR"] = errMessageBeginning + " " + courseName + " - " + "invalid teacher file folder number for teacher 4 ";
                        dt_teacherfilef_errors.Rows.Add(addrow7);
                        fileFolderErrors += 1;
                    }

                    // Marks each period the block occupies as needed in the calendar. This is the
                    // same BlockLength + 1 range that the export writes as PeriodNumber elements.
                    int blockLength = Convert.ToInt16(row["BlockLength"]);
                    int int_period = Convert.ToInt16(row["Period"]);
                    for (int j = 0; j < blockLength + 1; j++)
                    {
                        int int_period1 = int_period + j;
                        found_it = false;
                        for (int k = 0; k < dt_calendar_periods.Rows.Count; ++k)
                        {
                            if (dt_calendar_periods.Rows[k]["Period"].ToString() == int_period1.ToString())
                            {
                                found_it = true;
                                break;
                            }
                        }
                        if (found_it == false)
                        {
                            addrow_each = dt_calendar_periods.NewRow();
                            addrow_each["Period"] = int_period1.ToString();
                            dt_calendar_periods.Rows.Add(addrow_each);
                        }
                    }
                }
            }
        }
        // The summary opens with the school year span, for example 2024 gives "Summary for School
        // Year 2024-2025". The schema version follows, then one count line for each category that
        // had errors.
        int nextyear = zenretix_app_scoolspecsyear + 1;
        DataRow row3 = summary_dt.NewRow();
        row3["ERROR"] = "Summary for School Year " + zenretix_app_scoolspecsyear.ToString() + "-" + nextyear.ToString();
        summary_dt.Rows.Add(row3);

        DataRow addrowsummary1 = summary_dt.NewRow();
        addrowsummary1["ERROR"] = "Schema: V" + schemaVersion;
        summary_dt.Rows.Add(addrowsummary1);

        if (fileFolderErrors > 0)
        {
            DataRow addrowsummary7 = summary_dt.NewRow();
            addrowsummary7["ERROR"] = "Course Sections with File Folder Number Errors: " + fileFolderErrors.ToString();
            summary_dt.Rows.Add(addrowsummary7);
        }

        if (siteNumberErrors > 0)
        {
            DataRow addrowsummary3 = summary_dt.NewRow();
            addrowsummary3["ERROR"] = "Course Sections with Site Number Errors: " + siteNumberErrors.ToString();
            summary_dt.Rows.Add(addrowsummary3);
        }

        if (academicYearNumberErrors > 0)
        {
            DataRow addrowsummary4 = summary_dt.NewRow();
            addrowsummary4["ERROR"] = "Courses with Academic Year Number Errors: " + academicYearNumberErrors.ToString();
            summary_dt.Rows.Add(addrowsummary4);
        }

        if (calendarNumberErrors > 0)
        {
            DataRow addrowsummary5 = summary_dt.NewRow();
            addrowsummary5["ERROR"] = "Courses with Calendar Number Errors: " + calendarNumberErrors.ToString();
            summary_dt.Rows.Add(addrowsummary5);
        }

        if (numInstrMethodErrors > 0)
        {
            DataRow addrowsummary6 = summary_dt.NewRow();
            addrowsummary6["ERROR"] = "Courses with Instructional Method Errors: " + numInstrMethodErrors.ToString();
            summary_dt.Rows.Add(addrowsummary6);
        }

        // The Period column holds strings, so the view sorts in text order: periods 1, 2 and 10
        // list as "1, 10, 2". The loop adds ", " after every item but the last. With no periods,
        // the line ends right after the colon.
        DataView dt_calendar_periods_view = dt_calendar_periods.DefaultView;
        dt_calendar_periods_view.Sort = "Period";
        DataTable sorted_distinct_periods_needed_dt = dt_calendar_periods_view.ToTable();
        string sorted_distinct_periods_needed_str = "";
        for (int j = 0; j < sorted_distinct_periods_needed_dt.Rows.Count; ++j)
        {
            if (j < sorted_distinct_periods_needed_dt.Rows.Count - 1)
            {
                sorted_distinct_periods_needed_str += sorted_distinct_periods_needed_dt.Rows[j]["Period"].ToString() + ", ";
            }
            else
            {
                sorted_distinct_periods_needed_str += sorted_distinct_periods_needed_dt.Rows[j]["Period"].ToString();
            }
        }
        DataRow addrowsummary = summary_dt.NewRow();
        addrowsummary["ERROR"] = "Periods needed in MCCC Calendar: " + sorted_distinct_periods_needed_str;
        summary_dt.Rows.Add(addrowsummary);

        // Term labels are sorted the same way as text, for example "Q1, Q2, S1, Y1".
        DataView dt_calendar_terms_view = dt_calendar_terms.DefaultView;
        dt_calendar_terms_view.Sort = "Term";
        DataTable sorted_distinct_terms_needed_dt = dt_calendar_terms_view.ToTable();
        string sorted_distinct_terms_needed_str = "";
        for (int j = 0; j < sorted_distinct_terms_needed_dt.Rows.Count; ++j)
        {
            if (j < sorted_distinct_terms_needed_dt.Rows.Count - 1)
            {
                sorted_distinct_terms_needed_str += sorted_distinct_terms_needed_dt.Rows[j]["Term"].ToString() + ", ";
            }
            else
            {
                sorted_distinct_terms_needed_str += sorted_distinct_terms_needed_dt.Rows[j]["Term"].ToString();
            }
        }
        DataRow addrowsummary2 = summary_dt.NewRow();
        addrowsummary2["ERROR"] = "Terms needed in MCCC Calendar: " + sorted_distinct_terms_needed_str;
        summary_dt.Rows.Add(addrowsummary2);

        // The summary is bound on every run, while each error list below is bound only when its
        // count is above zero.
        rpt_summary.DataSource = summary_dt;
        rpt_summary.DataBind();

        // Each category with errors shows its label and repeater and enables the print button.
        // Nothing in this method disables the button.
        if (siteNumberErrors > 0)
        {
            lbl_site_number_errors.Visible = true;
            rpt_site_number_errors.Visible = true;

            rpt_site_number_errors.DataSource = dt_sitenumber_errors;
            rpt_site_number_errors.DataBind();
            btn_print_errors.Enabled = true;

        }

        if (fileFolderErrors > 0)
        {
            lbl_file_folder_errors.Visible = true;
            rpt_file_folder_errors.Visible = true;
            rpt_file_folder_errors.DataSource = dt_teacherfilef_errors;
            rpt_file_folder_errors.DataBind();
            btn_print_errors.Enabled = true;
        }

        if (academicYearNumberErrors > 0)
        {
            lbl_academic_year_number_errors.Visible = true;
            rpt_academic_year_number_errors.Visible = true;

            rpt_academic_year_number_errors.DataSource = dt_academicyear_errors;
            rpt_academic_year_number_errors.DataBind();
            btn_print_errors.Enabled = true;

        }

        if (calendarNumberErrors > 0)
        {
            lbl_calendar_number_errors.Visible = true;
            rpt_calendar_number_errors.Visible = true;

            rpt_calendar_number_errors.DataSource = dt_calendar_errors;
            rpt_calendar_number_errors.DataBind();
            btn_print_errors.Enabled = true;

        }

        if (numInstrMethodErrors > 0)
        {
            lbl_instructional_method_errors.Visible = true;
            rpt_instructional_method_errors.Visible = true;

            rpt_instructional_method_errors.DataSource = dt_inst_method_errors;
            rpt_instructional_method_errors.DataBind();
            btn_print_errors.Enabled = true;

        }

        // Asks the summary UpdatePanel to re-render, so results from the check button show on a
        // partial postback.
        update_panel_summary.Update();

    }

    /// <summary>
    /// Looks up a course level code. It returns NumberOfLevels and sets course_levels to the short
    /// description, both taken from the first matching row. Code 0, or no match, returns 0 with an
    /// empty description, even if a row exists for code 0.
    /// </summary>
    protected int GetNumOfCourseLevelsFromCode(short in_code_level, out string course_levels)
    {
        string queryStr;
        string levelCodes_mn = "static_CourseLevelCodes_MN";
        queryStr = "SELECT NumberOfLevels , CourseLevelShortDescription FROM " + levelCodes_mn + " WHERE CodeNumber = " + in_code_level + ";";
        DataTable levels_dt = DataAccess.RunSqlQuerywithDataTable(queryStr);
        course_levels = "";
        if (levels_dt.Rows.Count > 0 && in_code_level != 0)
        {
            course_levels = levels_dt.Rows[0]["CourseLevelShortDescription"].ToString();

            return Convert.ToInt16(levels_dt.Rows[0]["NumberOfLevels"]);
        }
        return 0;
    }

    /// <summary>
    /// True when the state code parses as an integer of 81000 or more, or when the level is "P".
    /// The level is tested only after a successful parse, so a code that fails to parse returns
    /// false even with level "P". Examples: "81010" gives true, "05012" with "P" gives true, and ""
    /// with "P" gives false.
    /// </summary>
    protected bool IsEarlyEducationCourse(string state_course_code, string course_level)
    {
        bool bCourseNumbersOk = false;
        bool works = true;
        int courseNum = 0;
        try
        {
            courseNum = Convert.ToInt32(state_course_code);
        }
        catch
        {
            works = false;
        }

        if (works)
        {
            if (courseNum >= 81000 || course_level == "P")
            {
                bCourseNumbersOk = true;
            }
        }

        return bCourseNumbersOk;
    }

    /// <summary>
    /// True only for the four listed codes. The comparison is on the parsed integer, so leading
    /// zeros don't matter: "02956" matches. A non-numeric code throws FormatException, which the
    /// export's caller catches.
    /// </summary>
    protected bool CourseIsBilingual(string state_course_code)
    {
        bool bIsIt = false;
        int coursenum = Convert.ToInt32(state_course_code);

        switch (coursenum)
        {
            case 2956:  // bilingual languages all states
            case 3216:
            case 4985:
            case 8059:
                bIsIt = true;
                break;
            default:
                bIsIt = false;
                break;
        }

        return bIsIt;
    }

    /// <summary>
    /// Maps a grading-term code to its position within its term type. Together with GetMCCCTermType
    /// it gives labels such as 4 to Q1, 7 to Q4, 9 to T2, 16 to H6, 35 to SU1 and 1 to Y1. Codes
    /// not listed return 0.
    /// </summary>
    protected int GetMCCCTermNumber(int grading_term)
    {
        int termNum = 0;
        switch (grading_term)
        {
            case 0:
                termNum = 0;
                break;
            case 1:
            case 2:
            case 4:
            case 8:
            case 11:
            case 35:
                termNum = 1;
                break;
            case 3:
            case 5:
            case 9:
            case 12:
                termNum = 2;
                break;
            case 6:
            case 10:
            case 13:
                termNum = 3;
                break;
            case 7:
            case 14:
                termNum = 4;
                break;
            case 15:
                termNum = 5;
                break;
            case 16:
                termNum = 6;
                break;
            default:
                break;
        }
        return termNum;
    }

    /// <summary>
    /// Returns the term type letters Y, S, T, Q, H or SU. Code 0 and any unlisted code give "OT",
    /// so such a term is labelled "OT0" and its section code ends in ".OT0".
    /// </summary>
    protected string GetMCCCTermType(int grading_term)
    {
        string termType = "";
        switch (grading_term)
        {
            case 0:
                termType = "OT";
                break;
            case 1:
                termType = "Y";
                break;
            case 2:
            case 3:
                termType = "S";
                break;
            case 8:
            case 9:
            case 10:
                termType = "T";
                break;
            case 4:
            case 5:
            case 6:
            case 7:
                termType = "Q";
                break;
            case 11:
            case 12:
            case 13:
            case 14:
            case 15:
            case 16:
                termType = "H";
                break;
            case 35:
                termType = "SU";
                break;
            default:
                termType = "OT";
                break;
        }
        return termType;
    }

    /// <summary>
    /// Both tables share one string column named "ERROR". Clone copies only the schema, so the two
    /// start empty and stay independent of each other.
    /// </summary>
    protected DataTable[] loadDT_summary()
    {
        DataTable dt_ = new DataTable();
        DataTable dt_2 = new DataTable();
        DataColumn errCol = new DataColumn();
        DataTable[] errordt_array1 = new DataTable[2];

        errCol = new DataColumn();
        errCol.DataType = System.Type.GetType("System.String");
        errCol.ColumnName = "ERROR";
        dt_.Columns.Add(errCol);
        dt_2 = dt_.Clone();
        errordt_array1[0] = dt_2;
        errordt_array1[1] = dt_;
        return errordt_array1;
    }

    /// <summary>
    /// Parses with int.TryParse and returns 0 for anything that fails, including null, "", "12a"
    /// and values beyond the Int32 range. Surrounding spaces are allowed, so " 7 " gives 7.
    /// </summary>
    protected int My_atol(string in_str)
    {
        int is_int;
        if (!int.TryParse(in_str, out is_int))
        {
            is_int = 0;
        }
        return is_int;
    }
}
