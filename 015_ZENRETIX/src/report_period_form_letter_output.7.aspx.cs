/*
 * Builds the data behind a period-attendance form letter: it turns attendance-criteria XML into
 * settings objects, queries student rows chosen on the page, and resolves "<<...>>" tokens into
 * per-student text. ProcessAbsences, ProcessTardies and ProcessAbsTardies each fill one settings
 * object, and each first loads the shared attendance data set if it has no tables yet.
 * GetMasterStudentTable combines the WHERE and ORDER BY text from GetSQLFilter with a language
 * join chosen by state. GetDisplayText sends each token to a column lookup, a custom field, or a
 * health history helper. The custom field and health helpers load whole tables into data sets on
 * first use and then scan them for rows matching _stuRefNum, so that field must hold the current
 * student before each token is resolved.
 */
using System;
using System.Web;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using VelleLor;

/// <summary>
/// Summary description for report_period_form_letter_output
/// </summary>
public partial class report_period_form_letter_output : System.Web.UI.Page
{
    /// <summary>
    /// Reference number of the student being rendered. GetCustomField and the health helpers
    /// compare it as a string with each row's StuRefNum, so it must be set to the current student
    /// before those calls, or they return "".
    /// </summary>
    private string _stuRefNum;
    /// <summary>
    /// Container that GetSQLFilter searches with FindControl for the selection controls. It must be
    /// assigned before GetSQLFilter runs, because FindControl is called on it with no null check.
    /// </summary>
    private ContentPlaceHolder cph;

    /// <summary>
    /// Takes the absences XmlNode and populates _absences PeriodAttendanceNode Class
    /// </summary>
    /// <param name="node"></param>
    protected void ProcessAbsences(XmlNode node)
    {
        // Loads the shared period-attendance data set when it has no tables yet. All three Process
        // methods make this same check, so the first one to run does the load and the others reuse
        // the result.
        if (_dsAttendence.Tables.Count == 0)
        {
            GetPeriodAttendenceData();
        }

        // Child elements carry the criteria. Names that match no case are ignored, and a repeated
        // element overwrites the value stored earlier.
        foreach (XmlNode xmln in node.ChildNodes)
        {
            switch (xmln.Name)
            {
                case "BeginDay":
                    // Convert.ToInt32 throws FormatException on non-numeric text, including an
                    // empty element, so BeginDay and EndDay must hold integer text.
                    _absences.BeginDay = Convert.ToInt32(xmln.InnerText);
                    break;

                case "EndDay":
                    _absences.EndDay = Convert.ToInt32(xmln.InnerText);
                    break;

                case "LessGreaterChoice":
                    // The comparison is the name of the first child element, and that child's text
                    // is the threshold. For example, a child named Greater with text 2.5 stores
                    // "Greater" and 2.5. The element must have a child, and the text is parsed in
                    // the current culture.
                    _absences.LessGreaterChoice = xmln.FirstChild.Name;

                    _absences.LessGreaterValue = Convert.ToDouble(xmln.FirstChild.InnerText);
                    break;

                case "ExcusedChoice":
                    // Maps the short code to the label text: "Exc" gives "Absent Excused" and
                    // "Unex" gives "Absent Unexcused". Any other text, including empty, gives the
                    // combined label.
                    switch (xmln.InnerText)
                    {
                        case "Exc":
                            _absences.ExcusedChoice = "Absent Excused";
                            break;

                        case "Unex":
                            _absences.ExcusedChoice = "Absent Unexcused";
                            break;

                        default:
                            _absences.ExcusedChoice = "Absent Exc/Unexc";
                            break;
                    }
                    break;

                case "IncludeDetail":
                    _absences.IncludeDetail = xmln.InnerText;
                    break;

                case "IncludeSummary":
                    _absences.IncludeSummary = xmln.InnerText;
                    break;

                case "PeriodsToCheck":
                    // "All" is stored as the sentinel -1. Any other text must parse as a 16-bit
                    // integer: "3" gives 3, while "" or "70000" throws.
                    if (xmln.InnerText == "All")
                    {
                        _absences.PeriodsToCheck = -1;
                    }
                    else
                    {
                        _absences.PeriodsToCheck = Convert.ToInt16(xmln.InnerText);
                    }
                    break;

                case "SumType":
                    _absences.SumType = xmln.InnerText;
                    break;

                case "Reasons":
                    // Stores the ArrayList of integer reason codes built by GetReasons from this
                    // element's children.
                    _absences.Reasons = GetReasons(xmln);
                    break;
            }

        }

        // Attributes are read after the child elements and hold only display settings: type,
        // alignment, frame, font family, size and style flags.
        foreach (XmlAttribute attribute in node.Attributes)
        {
            switch (attribute.Name)
            {
                case "type":
                    _absences.Type = attribute.Value;
                    break;

                case "fontAlignment":
                    _absences.FontAlignment = attribute.Value;
                    break;

                case "frame":
                    _absences.Frame = attribute.Value;
                    break;

                case "fontFamily":
                    _absences.FontFamily = attribute.Value;
                    break;

                case "fontPtSize":
                    // The point size must be integer text that fits in Int16, otherwise
                    // Convert.ToInt16 throws.
                    _absences.FontPtSize = Convert.ToInt16(attribute.Value);
                    break;

                case "fontStyleBold":
                    // Only the exact, case-sensitive value "N" turns bold off. "Y", "n", an empty
                    // value or any other text turns it on.
                    if (attribute.Value == "N")
                    {
                        _absences.FontStyleBold = false;
                    }
                    else
                    {
                        _absences.FontStyleBold = true;
                    }
                    break;

                case "fontStyleItalic":
                    // Same rule as bold: any value except the exact "N" turns italics on.
                    if (attribute.Value == "N")
                    {
                        _absences.FontStyleItalic = false;
                    }
                    else
                    {
                        _absences.FontStyleItalic = true;
                    }
                    break;

                case "fontStyleUnderline":
                    // Same rule as bold: any value except the exact "N" turns underline on.
                    if (attribute.Value == "N")
                    {
                        _absences.FontStyleUnderline = false;
                    }
                    else
                    {
                        _absences.FontStyleUnderline = true;
                    }
                    break;

            }
        }
    }

    /// <summary>
    /// Takes the data in the xmln.ChildNodes and returns a collection of the values.
    /// </summary>
    /// <param name="xmln"></param>
    /// <returns></returns>
    protected ArrayList GetReasons(XmlNode xmln)
    {
        // Each child element's text is parsed as Int32 and added as a boxed int in document order.
        // For example, children "4" and "11" give [4, 11]. An element with no children gives an
        // empty list, and non-numeric text throws FormatException.
        ArrayList reasonsList = new ArrayList();

        foreach (XmlNode x in xmln.ChildNodes)
        {
            reasonsList.Add(Convert.ToInt32(x.InnerText));
        }

        return reasonsList;
    }

    /// <summary>
    /// Takes the Tardies XmlNode and populates the _tardies PeriodAttendanceNode Class
    /// </summary>
    /// <param name="node"></param>
    protected void ProcessTardies(XmlNode node)
    {
        // Same load check and parsing rules as ProcessAbsences, but the values go into _tardies,
        // and the excused labels use the "Tardy" prefix.
        if (_dsAttendence.Tables.Count == 0)
        {
            GetPeriodAttendenceData();
        }

        foreach (XmlNode xmln in node.ChildNodes)
        {
            switch (xmln.Name)
            {
                case "BeginDay":
                    // Integer text is required here; an empty or non-numeric value throws
                    // FormatException.
                    _tardies.BeginDay = Convert.ToInt32(xmln.InnerText);
                    break;

                case "EndDay":
                    _tardies.EndDay = Convert.ToInt32(xmln.InnerText);
                    break;

                case "LessGreaterChoice":
                    // As with absences, the first child's element name is the comparison and its
                    // text is the numeric threshold; the element must have a child.
                    _tardies.LessGreaterChoice = xmln.FirstChild.Name;

                    _tardies.LessGreaterValue = Convert.ToDouble(xmln.FirstChild.InnerText);
                    break;

                case "ExcusedChoice":
                    // "Exc" gives "Tardy Excused" and "Unex" gives "Tardy Unexcused". Anything
                    // else gives "Tardy Exc/Unexc".
                    switch (xmln.InnerText)
                    {
                        case "Exc":
                            _tardies.ExcusedChoice = "Tardy Excused";
                            break;

                        case "Unex":
                            _tardies.ExcusedChoice = "Tardy Unexcused";
                            break;

                        default:
                            _tardies.ExcusedChoice = "Tardy Exc/Unexc";
                            break;
                    }
                    break;

                case "IncludeDetail":
                    _tardies.IncludeDetail = xmln.InnerText;
                    break;

                case "IncludeSummary":
                    _tardies.IncludeSummary = xmln.InnerText;
                    break;

                case "PeriodsToCheck":
                    // "All" becomes -1. Other text must parse as Int16, for example "2" gives 2.
                    if (xmln.InnerText == "All")
                    {
                        _tardies.PeriodsToCheck = -1;
                    }
                    else
                    {
                        _tardies.PeriodsToCheck = Convert.ToInt16(xmln.InnerText);
                    }
                    break;

                case "SumType":
                    _tardies.SumType = xmln.InnerText;
                    break;

                case "Reasons":
                    _tardies.Reasons = GetReasons(xmln);
                    break;
            }
        }

        // Formatting attributes: only the exact value "N" turns a style flag off, and fontPtSize
        // must fit in Int16.
        foreach (XmlAttribute attribute in node.Attributes)
        {
            switch (attribute.Name)
            {
                case "type":
                    _tardies.Type = attribute.Value;
                    break;

                case "fontAlignment":
                    _tardies.FontAlignment = attribute.Value;
                    break;

                case "frame":
                    _tardies.Frame = attribute.Value;
                    break;

                case "fontFamily":
                    _tardies.FontFamily = attribute.Value;
                    break;

                case "fontPtSize":
                    _tardies.FontPtSize = Convert.ToInt16(attribute.Value);
                    break;

                case "fontStyleBold":
                    if (attribute.Value == "N")
                    {
                        _tardies.FontStyleBold = false;
                    }
                    else
                    {
                        _tardies.FontStyleBold = true;
                    }
                    break;

                case "fontStyleItalic":
                    if (attribute.Value == "N")
                    {
                        _tardies.FontStyleItalic = false;
                    }
                    else
                    {
                        _tardies.FontStyleItalic = true;
                    }
                    break;

                case "fontStyleUnderline":
                    if (attribute.Value == "N")
                    {
                        _tardies.FontStyleUnderline = false;
                    }
                    else
                    {
                        _tardies.FontStyleUnderline = true;
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Takes the absences/tardies XmlNode and populates the _absTardies PeriodAttendanceNode Class
    /// </summary>
    /// <param name="node"></param>
    protected void ProcessAbsTardies(XmlNode node)
    {
        // Same load check and parsing as the other two Process methods, filling _absTardies. Its
        // excused labels use the "Abs/Tdy" prefix.
        if (_dsAttendence.Tables.Count == 0)
        {
            GetPeriodAttendenceData();
        }

        foreach (XmlNode xmln in node.ChildNodes)
        {
            switch (xmln.Name)
            {
                case "BeginDay":
                    _absTardies.BeginDay = Convert.ToInt32(xmln.InnerText);
                    break;

                case "EndDay":
                    _absTardies.EndDay = Convert.ToInt32(xmln.InnerText);
                    break;

                case "LessGreaterChoice":
                    _absTardies.LessGreaterChoice = xmln.FirstChild.Name;

                    _absTardies.LessGreaterValue = Convert.ToDouble(xmln.FirstChild.InnerText);
                    break;

                case "ExcusedChoice":
                    // "Exc" gives "Abs/Tdy Excused" and "Unex" gives "Abs/Tdy Unexcused". Any
                    // other text gives the combined label.
                    switch (xmln.InnerText)
                    {
                        case "Exc":
                            _absTardies.ExcusedChoice = "Abs/Tdy Excused";
                            break;

                        case "Unex":
                            _absTardies.ExcusedChoice = "Abs/Tdy Unexcused";
                            break;

                        default:
                            _absTardies.ExcusedChoice = "Abs/Tdy Exc/Unexc";
                            break;
                    }
                    break;

                case "IncludeDetail":
                    _absTardies.IncludeDetail = xmln.InnerText;
                    break;

                case "IncludeSummary":
                    _absTardies.IncludeSummary = xmln.InnerText;
                    break;

                case "PeriodsToCheck":
                    // "All" is stored as -1. Any other value is parsed as Int16 and throws if it
                    // is not integer text in range.
                    if (xmln.InnerText == "All")
                    {
                        _absTardies.PeriodsToCheck = -1;
                    }
                    else
                    {
                        _absTardies.PeriodsToCheck = Convert.ToInt16(xmln.InnerText);
                    }
                    break;

                case "SumType":
                    _absTardies.SumType = xmln.InnerText;
                    break;

                case "Reasons":
                    _absTardies.Reasons = GetReasons(xmln);
                    break;
            }
        }

        // Attribute handling matches the absences and tardies versions: any value except the exact
        // "N" sets a style flag to true.
        foreach (XmlAttribute attribute in node.Attributes)
        {
            switch (attribute.Name)
            {
                case "type":
                    _absTardies.Type = attribute.Value;
                    break;

                case "fontAlignment":
                    _absTardies.FontAlignment = attribute.Value;
                    break;

                case "frame":
                    _absTardies.Frame = attribute.Value;
                    break;

                case "fontFamily":
                    _absTardies.FontFamily = attribute.Value;
                    break;

                case "fontPtSize":
                    _absTardies.FontPtSize = Convert.ToInt16(attribute.Value);
                    break;

                case "fontStyleBold":
                    if (attribute.Value == "N")
                    {
                        _absTardies.FontStyleBold = false;
                    }
                    else
                    {
                        _absTardies.FontStyleBold = true;
                    }
                    break;

                case "fontStyleItalic":
                    if (attribute.Value == "N")
                    {
                        _absTardies.FontStyleItalic = false;
                    }
                    else
                    {
                        _absTardies.FontStyleItalic = true;
                    }
                    break;

                case "fontStyleUnderline":
                    if (attribute.Value == "N")
                    {
                        _absTardies.FontStyleUnderline = false;
                    }
                    else
                    {
                        _absTardies.FontStyleUnderline = true;
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Creates the data set for period attendence.
    /// </summary>
    protected void GetPeriodAttendenceData()
    {
        // Three table names come from the year-and-building helper and the day-names table from
        // the year-only helper. The AM/PM code table uses a fixed name.
        string perAttTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");
        string sysAdminTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        string sysReasonsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");
        string dayNamesTable = SqlTableDefinitions.GetAYearTablename("DayNames");
        string staticAMPMTable = "static_attendanceampmcodes";

        string q1 = "Select * From " + perAttTableName + ";";
        string q2 = "Select * From " + sysAdminTableName + ";";
        string q3 = "Select * From " + sysReasonsTableName + ";";
        string q4 = "Select * From " + dayNamesTable + ";";
        string q5 = "Select * From " + staticAMPMTable + ";";

        // q holds table names and v holds the matching queries, and they are passed as (queries,
        // tables). Entries pair up by position, so index 0 of each refers to period attendance;
        // reordering one array without the other mismatches them.
        string[] q = new string[5] { perAttTableName, sysAdminTableName, sysReasonsTableName, dayNamesTable, staticAMPMTable };
        string[] v = new string[5] { q1, q2, q3, q4, q5 };

        // Replaces the whole data set. Callers test Tables.Count first so this five-query load is
        // not repeated on later calls.
        _dsAttendence = TelmeLio.DataAccess.RunSqlQuerywithDataSet(v, q);
    }

    /// <summary>
    /// Returns the student data used to fill the form letter
    /// </summary>
    /// <returns></returns>
    protected DataTable GetMasterStudentTable()
    {
        // Students, teachers and lunch tables are year-scoped through the helper. Kindergarten,
        // language and contact tables use fixed names.
        string masterStudentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string kgTable = "static_kindergartengroups";
        string masterTeacherTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string periodAttTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");
        string natlLangStatic = "static_languages_nces";
        string isoLangStatic = "static_languages_iso";
        string mLangStatic = "static_languages_mn";
        string stuContactTableOtherName = "StuContactRefOther";
        string stuLunchTable = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string stuContactRefTable = "StuContactRef";
        string contactsTable = "Contacts";

        string selectFilter;
        string orderBy;
        // GetSQLFilter returns a filter that starts with "AND ..." (or "" when no mode matched)
        // and an ORDER BY ending in ';'. Both are appended verbatim at the end of the statement
        // below, so nothing may follow them.
        GetSQLFilter(out selectFilter, out orderBy);

        string studentLanguageJoin = "";
        string studentLanguageSelect = "";

        // The session's school-specs year limits which Minnesota language codes are valid.
        // Convert.ToInt16 turns a missing session value into 0.
        short llYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // The building's state decides which language table is joined as s3 and which of its
        // columns become PriL_Num and PriL_Txt. IA uses ISO codes, MN uses its own table, and
        // every other state uses NCES codes.
        switch (Lic_Specs.CurrentBuildingSpecs().lic_State)
        {
            case "IA":
                studentLanguageJoin = " LEFT JOIN " + isoLangStatic + " s3 ON s.LanguageISO = s3.LanguageCodeISO ";
                studentLanguageSelect = " ,s3.LanguageCodeISO AS PriL_Num, s3.LanguageNameISO AS PriL_Txt ";
                break;

            case "MN":
                // A Minnesota language row matches only if the session year is inside its
                // open-ended window. A NULL start year or a NULL end year leaves that side
                // unbounded.
                studentLanguageJoin = " LEFT JOIN " + mLangStatic + " s3  ON s.LanguageMN = s3.LanguageCodeMN  AND (s3.StartYearAsOfFall IS NULL OR s3.StartYearAsOfFall <= " + llYear.ToString() + ")  AND (s3.EndYearAsOfFall IS NULL OR s3.EndYearAsOfFall >= " + llYear.ToString() + ") ";
                studentLanguageSelect = " ,s3.LanguageCodeMN AS PriL_Num, s3.LanguageNameMN AS PriL_Txt ";
                break;

            default:
                studentLanguageJoin = " LEFT JOIN " + natlLangStatic + " s3 ON s.LanguageNCES = s3.LanguageCodeNCES ";
                studentLanguageSelect = " ,s3.LanguageCodeNCES AS PriL_Num, s3.LanguageNameNCES AS PriL_Txt ";
                break;
        }

        // Retreive a set of Stu/Contact Records that match the following criteria
        // IsIncludeInMailings = 1
        // RecordType = 1
        // IsUsed = 1

        string baseStuContactQuery =
       "SELECT scr2.StuRefNum, scr2.FamilyNumber, scr2.IsIncludeInMailings, scr2.RecordType, scr2.IsUsed, c.*  " +
       "FROM " + masterStudentTable + " s2 " +
       "JOIN " + stuContactRefTable + " scr2 ON s2.StuRefNum = scr2.StuRefNum " +
       "JOIN " + contactsTable + " c ON scr2.FamRefNum = c.FamRefNum " +
       "WHERE scr2.IsIncludeInMailings = 1 " +
       "AND scr2.RecordType = 1 " +
       "AND scr2.IsUsed = 1 ";

        // The column expression for StateID comes from getStateIDColumn using the session "Specs"
        // array, and is inserted into the select list as returned.
        string sID = DalmeVia.Utilities.getStateIDColumn((Lic_Specs_thread_safe.SchoolSpecsData[])System.Web.HttpContext.Current.Session["Specs"]);

        // A building login limits rows to the current building's DbBuildingNumber. A district
        // login uses " 1=1 " as a neutral head so the filter's leading "AND" still forms valid
        // SQL. For example, building 3 with "AND s.Grade BETWEEN 1 AND 5 " gives
        // "s.DbBuildingNumber = 3 AND s.Grade BETWEEN 1 AND 5 ".
        if (Lic_Specs.LoggedIntoDistrict() == false)
        {
            selectFilter = "s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString() + " " + selectFilter;
        }
        else
        {
            selectFilter = " 1=1 " + selectFilter;
        }

        // Every join is a LEFT JOIN, so a student with no match keeps a row with NULLs, and one
        // with several qualifying mailing contacts gets one row per contact. Grade 0 shows the
        // kindergarten group description; ethnicity flags map 2 to 'Y', 1 to 'N' and others to '';
        // a missing lunch status shows 'Paid'; FamRefNum becomes 0 without a contact; EmailSent
        // and Reason are constant placeholder columns.
        string sqlStatement = "" +
             "SELECT IFNULL(scr.FamRefNum, 0) AS FamRefNum, " +
             "scr.FamilyNumber, " +
             "s.StuRefNum, Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate, " +
             "s.BuildingNumber AS Building, " +
             "s.DbBuildingNumber, " +
             "s.BusNumber AS Bus, " +
             "s.LockerNumber as Locker, " +
             "s.LockerCombination AS Combination, " +
             "s.Grade, " +
             "CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName, " +
             "CONCAT(s.FirstName, ' ', s.LastName) AS FspaceLName, " +
             "IFNULL(s.FirstName, '') AS FName, " +
             "CONCAT(s.LastName, ', ', s.FirstName) AS LFName, " +
             "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' ', IFNULL(s.SuffixName, '')) AS LFMName, " +
             "IFNULL(s.LastName, '') AS LName, " +
             "IFNULL(s.MiddleName, '') AS MName, " +

             " CONCAT(s.LegalLastName, ', ', s.LegalFirstName, ' ', IFNULL(s.LegalMiddleName, ''), ' ', IFNULL(s.LegalSuffixName, '')) AS LegalName, " +

             "scro.MarssAlternateID AS ID, " +
             "s.StudentID AS StudentID, " +
             "s.ResidentStatus AS ResidentStatus, " +
             "s.Gender AS Sex, " +
             "s.SocialSecurityNumber AS SSN, " +
             "s.Transported AS Transported, " +
             sID + " AS StateID, " +
             "s.Race AS Ethnicity, " +
             "s.County, " +
             "s.ResidentDistrict AS ResidentDist, " +
             "t.Teacher AS Advisor, " +
             "t.Email AS AdvisorEmail " +
             studentLanguageSelect +
             ", scro.Comments AS Comment, Date_Format(scro.GraduationDate, '%m/%d/%Y') AS GradDate, scro.BirthCountry AS BirthCountry, scro.Birthplace AS Birthplace, Date_Format(scro.EntryDateDistrict, '%m/%d/%Y') AS EntryDtDist, Date_Format(scro.EntryDateSchool, '%m/%d/%Y') AS EntryDtSch, scro.LastSchoolAttended AS LastSchAttend, " +
	        " CASE WHEN scro.EthnicityIndian = 2 THEN 'Y' " +
			" WHEN scro.EthnicityIndian = 1 THEN 'N' " +
			" ELSE '' END AS AmInd, " +
		    "CASE WHEN scro.EthnicityAsian = 2 THEN 'Y' " +
			" WHEN scro.EthnicityAsian = 1 THEN 'N' " +
			" ELSE '' END AS Asian, " +
		    "CASE WHEN scro.EthnicityBlack = 2 THEN 'Y' " +
			" WHEN scro.EthnicityBlack = 1 THEN 'N' " +
			" ELSE '' END AS Black, " +
		    "CASE WHEN scro.EthnicityPacificIslander = 2 THEN 'Y' " +
			" WHEN scro.EthnicityPacificIslander = 1 THEN 'N' " +
			" ELSE '' END AS PacIsl, " +
		    "CASE WHEN scro.EthnicityHispanic = 2 THEN 'Y' " +
			" WHEN scro.EthnicityHispanic = 1 THEN 'N' " +
			" ELSE '' END AS Hisp, " +
		    "CASE WHEN scro.EthnicityWhite = 2 THEN 'Y' " +
			" WHEN scro.EthnicityWhite = 1 THEN 'N' " +
			" ELSE '' END AS White, " +
             "CASE WHEN sl.LunchStatus = 'P' THEN 'Paid' WHEN sl.LunchStatus = 'R' THEN 'Reduced' WHEN sl.LunchStatus = 'F' THEN 'Free' ELSE 'Paid' END AS LunchStatus, " +
             "scr.FirstName AS ContactFirstName, " +
             "scr.LastName AS ContactLastName, " +
             "CONCAT(scr.LastName, ', ', scr.FirstName) AS ContactName, " +
             "scr.Email AS ContactEmail1," +
             "scr.Email2 AS ContactEmail2, " +
             "scr.Email3 AS ContactEmail3, " +
             "scr.Email4 AS ContactEmail4, " +
             "scr.Email5 AS ContactEmail5, " +
             "scr.Email6 AS ContactEmail6, " +
             "scr.Email7 AS ContactEmail7, " +
             "scr.Email8 AS ContactEmail8, " +
             "0 AS EmailSent, " +
             "'                                        ' AS Reason, " +
             " s.PhotoFilePath " +
             "FROM " + masterStudentTable + " s " +
             "LEFT JOIN " + masterTeacherTable + " t ON s.Homeroom = t.TeacherNumber " +
             studentLanguageJoin +
             "LEFT JOIN " + stuContactTableOtherName + " scro ON s.StuRefNum = scro.StuRefNum " +
             "LEFT JOIN " + kgTable + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +
             "LEFT JOIN " + stuLunchTable + " sl ON s.StuRefNum = sl.StuRefNum " +
             "LEFT JOIN ( " + baseStuContactQuery + ") scr ON s.StuRefNum = scr.StuRefNum " +
             "WHERE " + selectFilter + orderBy;

        // Returns one DataTable. Its column aliases, such as FspaceLName, GradeName and PriL_Txt,
        // are the same strings GetDisplayText passes to GetDisplayString, so an alias and its
        // lookup must stay in step.
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlStatement);
    }

    /// <summary>
    /// Returns the value when it is a plain number, otherwise NULL, so it can be placed in a SQL statement
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    private static string ToSqlNumber(string value)
    {
        // Accepts only an optional leading sign and a decimal point, parsed in the invariant
        // culture, with no whitespace, thousands separator or exponent. For example, "12" and
        // "-3.5" pass, while "", " 12", "1,000" and "12a" become the SQL literal NULL.
        decimal parsed;
        if (decimal.TryParse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out parsed))
        {
            // Returns the caller's original text rather than a reformatted number, so "007" stays
            // "007" in the SQL.
            return value;
        }
        // In SQL, a comparison against NULL is never true, so a BETWEEN with a NULL bound selects
        // no rows. An IN list still matches its other entries.
        return "NULL";
    }

    /// <summary>
    /// Creates the select filter and the order by portion of a SQL query
    /// </summary>
    /// <param name="SQLFilter"></param>
    /// <param name="OrderBy"></param>
    protected void GetSQLFilter(out string SQLFilter, out string OrderBy)
    {
        // Both outputs start empty, so a selection value other than S, R, G or A adds no filter
        // and no ordering.
        SQLFilter = "";
        OrderBy = "";

        // The radio list value chooses the mode: S is a student ID range, R an explicit list, G a
        // grade range, and A a homeroom range.
        switch (((RadioButtonList)cph.FindControl("rbl_select")).SelectedValue)
        {
            case "S":
                /* Range */
                string rangeFrom = ((TextBox)cph.FindControl("txt_student_from")).Text.Trim() == "" ? "" : ((TextBox)cph.FindControl("txt_student_from")).Text.Trim();
                // Both branches of the conditional yield the trimmed text, so an empty box gives
                // "", which ToSqlNumber turns into NULL.
                string rangeTo = ((TextBox)cph.FindControl("txt_student_to")).Text.Trim() == "" ? "" : ((TextBox)cph.FindControl("txt_student_to")).Text.Trim();
                // For example, "100" to "250" gives "AND s.StudentID BETWEEN 100 AND 250 AND
                // s.IsMember = 1 AND s.Grade != 98 ". Range mode also keeps only members and
                // leaves out grade 98.
                SQLFilter = "AND s.StudentID BETWEEN " + ToSqlNumber(rangeFrom) + " AND " + ToSqlNumber(rangeTo) + " AND s.IsMember = 1 AND s.Grade != 98 ";
                // Apostrophes are removed from the last name only for sorting, so a name
                // containing one sorts as if it had none. '''' is the SQL literal for a single
                // quote.
                OrderBy = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;

            case "R":
                /* Individual Drop-down */
                string studentIds = "";
                string studentId = "";
                // The list box holding the chosen students; each item's Value is used as a student
                // ID.
                ListBox sub_id_list = (ListBox)cph.FindControl("lbox_student_sub");

                if (sub_id_list.Items.Count > 0)
                {
                    // Each item value goes through ToSqlNumber and gets a trailing comma. For
                    // example, values 5 and 9 build "5,9,".
                    for (int i = 0; i < sub_id_list.Items.Count; i++)
                    {
                        studentId = ToSqlNumber(sub_id_list.Items[i].Value);
                        studentIds += studentId + ",";
                    }
                }
                // Drops the trailing comma, giving "5,9". At least one item is needed: with an
                // empty list the string is "", and Remove is called with index -1, which throws
                // ArgumentOutOfRangeException.
                studentIds = studentIds.Remove(studentIds.Length - 1, 1);

                SQLFilter = "AND s.StudentID IN (" + studentIds + ") ";
                // FIND_IN_SET over the same comma list sorts rows in list-box order, so "9,5" puts
                // student 9 first. This mode adds no IsMember condition.
                OrderBy = "ORDER BY FIND_IN_SET(s.StudentID, '" + studentIds + "');";
                break;

            case "G":
                // Grade Range
                /* Grade Range */
                string gradeFrom = ((DropDownList)cph.FindControl("ddl_grade_from")).SelectedValue;
                // A grade value containing "K" is read as a kindergarten value whose second
                // character is the group digit, such as "K2". Other values go into SQL as numeric
                // grades.
                string gradeTo = ((DropDownList)cph.FindControl("ddl_grade_to")).SelectedValue;
                bool orderByKG;
                // Every grade-range branch below appends to this member condition.
                SQLFilter = "AND s.IsMember = 1 ";
                orderByKG = false;
                // Three cases: both ends are kindergarten, only the start is, or neither is. A
                // numeric start with a K end falls into the last branch, where ToSqlNumber turns
                // the K value into NULL.
                if (gradeFrom.Contains("K") && gradeTo.Contains("K"))
                {
                    //user selected a range within KG: (K0 - K6)

                    //when selecting KG - some places use 0 as kindergarten group so if we are starting at kg0
                    //we need to include looking for students with kindergardengroup = 0 as well as = 1
                    string gradeFromKGNumeric = gradeFrom.Substring(1, 1);
                    // Substring(1, 1) takes one character after the first, so "K3" gives "3".
                    string gradeToKGNumeric = gradeTo.Substring(1, 1);

                    // A start above 0 with an end of K0 wraps from the start group through 6 and
                    // adds group 0. For example, K2 to K0 gives "(s.KindergartenGroup = 0 OR
                    // s.KindergartenGroup BETWEEN 2 AND 6) AND s.Grade = 0".
                    if (gradeFromKGNumeric != "0" && gradeToKGNumeric == "0")
                    {
                        //range is KG2-K0
                        // add KG range to the filters
                        SQLFilter += "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " +
                        ToSqlNumber(gradeFromKGNumeric) + " AND " + 6 + ") AND s.Grade = 0 ";
                    }
                    else
                    {
                        // Otherwise the group digits form a plain BETWEEN: K1 to K3 gives groups 1
                        // to 3, and K0 to K3 gives groups 0 to 3, always restricted to grade 0.
                        SQLFilter += "AND s.KindergartenGroup BETWEEN " + ToSqlNumber(gradeFromKGNumeric) + " AND " +
                        ToSqlNumber(gradeToKGNumeric) + " AND s.Grade = 0 ";
                    }
                    // Kindergarten rows can appear, so the sort below orders by kindergarten
                    // group.
                    orderByKG = true;
                }
                else if (gradeFrom.Contains("K") && !gradeTo.Contains("K"))
                {
                    //user selected a range from K--Z where Z is not K
                    string gradeFromKGNumeric = gradeFrom.Substring(1, 1);
                    // With a nonzero start group, kindergarten groups from the start through 6
                    // plus group 0 are kept, along with grades 1 up to the end. For example, K4 to
                    // 3 keeps grade-0 groups 4–6 and 0, and grades 1–3.
                    if (gradeFromKGNumeric != "0")
                    {
                        // if from does not start at kg0 - get all kgs k1-6 AND all grades up to gradeTo
                        SQLFilter += "AND (" +
                                     "((s.KindergartenGroup BETWEEN " + ToSqlNumber(gradeFromKGNumeric) + " AND 6 AND s.Grade = 0) OR" +
                                     "(s.KindergartenGroup = 0 AND s.Grade = 0))" +
                                     "OR (s.Grade BETWEEN 1 AND " + ToSqlNumber(gradeTo) + ")" +
                                     ") ";
                    }
                    else
                    {
                        //shorten query if we start at kg0 - get kg0 and all grades up to gradeTo
                        SQLFilter += "AND (" +
                                    "(s.KindergartenGroup = " + ToSqlNumber(gradeFromKGNumeric) + " AND s.Grade = 0)" +
                                    "OR (s.Grade BETWEEN 1 AND " + ToSqlNumber(gradeTo) + ")" +
                                    ") ";
                    }
                    // This range also contains kindergarten students, so the group-aware sort is
                    // used.
                    orderByKG = true;
                }
                else
                {
                    // user selected a range that does not include KG so do not look for kg at all
                    SQLFilter += "AND s.Grade BETWEEN " + ToSqlNumber(gradeFrom) + " AND " + ToSqlNumber(gradeTo) + " ";
                    // For example, 2 to 5 gives "AND s.Grade BETWEEN 2 AND 5 ".
                    orderByKG = false;
                }

                // FIND_IN_SET gives groups 1–6 positions 1–6 and group 0 position 7, so within
                // grade 0 the K0 students follow K6. A group missing from the list gets position 0
                // and sorts first.
                if (orderByKG)
                {
                    //user selected a range that includes KG so sort by KindergartenGroup pass 2, and force 0 to be at the end regardless of its collation
                    OrderBy = "ORDER BY s.Grade, FIND_IN_SET(s.KindergartenGroup, '1,2,3,4,5,6,0'), REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                }
                else
                {
                    //user selected a non-kg range do not sort on kg at all
                    OrderBy = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                }

                break;

            case "A":
                /* Advisor */
                string advisorFrom = ((TextBox)cph.FindControl("txt_advisor_from")).Text.Trim() == "" ? "" : ((TextBox)cph.FindControl("txt_advisor_from")).Text.Trim();
                // Both branches of the conditional yield the trimmed text; an empty box becomes
                // NULL in the SQL.
                string advisorTo = ((TextBox)cph.FindControl("txt_advisor_to")).Text.Trim() == "" ? "" : ((TextBox)cph.FindControl("txt_advisor_to")).Text.Trim();
                // Filters on the homeroom number range, members only, sorted by homeroom and then
                // name. For example, "10" to "12" covers homerooms 10, 11 and 12.
                SQLFilter = "AND s.Homeroom BETWEEN " + ToSqlNumber(advisorFrom) + " AND " + ToSqlNumber(advisorTo) + " AND s.IsMember = 1 ";
                OrderBy = "ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
        }
    }

    /// <summary>
    /// Returns the display form of the value the user selects to display
    /// </summary>
    /// <param name="nodeType"></param>
    /// <returns></returns>
    protected string GetDisplayText(string nodeType)
    {
        int customFieldNum = 0;
        // A custom token carries its number, as in "<<Custom Field 7>>". The prefix and ">>" are
        // removed to read 7, and the token is then normalized so the single custom case below
        // matches.
        if (nodeType.IndexOf("<<Custom Field ") == 0)
        {
            nodeType = nodeType.Replace("<<Custom Field ", "");
            nodeType = nodeType.Replace(">>", "");
            try
            {
                // If the number is not integer text, customFieldNum stays 0. After the alert is
                // registered, processing continues and field 0 is looked up.
                customFieldNum = Convert.ToInt32(nodeType);
            }
            catch (Exception ex)
            {
                // The alert is registered on the current handler as a Page, and the exception
                // message is placed inside the alert text.
                ScriptManager.RegisterClientScriptBlock((HttpContext.Current.Handler as Page), typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error in the processing of this page. " + ex.Message + "'); </script>", false);
            }
            nodeType = "<<Custom Field>>";
        }


        string rValue = "";
        switch (nodeType)
        {
            // <Current Date>
            case "<<Current Date>>":
                // Uses the server's current date in the current culture's short date format.
                rValue = DateTime.Now.ToShortDateString();
                break;

            // <School Year>
            case "<<School Year>>":
                rValue = PrireTia.Common.GetTwoPartSchoolYear();
                break;

            // <Student ID>
            case "<<Student ID>>":
                // Most tokens map to a column alias produced by GetMasterStudentTable, passed by
                // name to GetDisplayString.
                rValue = GetDisplayString("StudentID");
                break;

            // <Name (First Last)>
            case "<<Name (First Last)>>":
                rValue = GetDisplayString("FspaceLName");
                break;

            // <Name (First)>
            case "<<Name (First)>>":
                rValue = GetDisplayString("FName");
                break;

            // <Name (L,F)>
            case "<<Name (L,F)>>":
                rValue = GetDisplayString("LFName");
                break;

            // <Name (L,FM)>
            case "<<Name (L,FM)>>":
                rValue = GetDisplayString("LFMName");
                break;

            // <Name (Last)>
            case "<<Name (Last)>>":
                rValue = GetDisplayString("LName");
                break;

            // <Name (Middle)>
            case "<<Name (Middle)>>":
                rValue = GetDisplayString("MName");
                break;

            // <Name (Legal)>
            case "<<Legal Name>>":
                // The legal name is blanked when the user's SensitivePriv equals 3; every other
                // level sees it.
                if (CurrentUserSettings.GetCurrentUserSettings().SensitivePriv != 3)
                {
                    rValue = GetDisplayString("LegalName");
                }
                else
                {
                    rValue = "";
                }
                break;
            // <Grade>
            case "<<Grade>>":
                rValue = GetDisplayString("GradeName");
                break;
            // <Sex>
            case "<<Sex>>":
                rValue = GetDisplayString("Sex");
                break;
            // <Locker>
            case "<<Locker>>":
                rValue = GetDisplayString("Locker");
                break;
            // <Combination>
            case "<<Combination>>":
                rValue = GetDisplayString("Combination");
                break;
            // <Bus #>
            case "<<Bus #>>":
                rValue = GetDisplayString("Bus");
                break;
            // <Birth Date>
            case "<<Birth Date>>":
                rValue = GetDisplayString("BirthDate");
                break;
            // <Birthplace>
            case "<<Birthplace>>":
                rValue = GetDisplayString("Birthplace");
                break;
            // <Birth Country>
            case "<<Birth Country>>":
                rValue = GetDisplayString("BirthCountry");
                break;
            // <Last School Attended>
            case "<<Last Sch Attend>>":
                rValue = GetDisplayString("LastSchAttend");
                break;
            // <Enroll Date Dist>
            case "<<Entry Date District>>":
                rValue = GetDisplayString("EntryDtDist");
                break;
            // <Entry Date Date School>
            case "<<Entry Date School>>":
                rValue = GetDisplayString("EntryDtSch");
                break;
            // <SS #>
            case "<<Soc Sec #>>":
                rValue = GetDisplayString("SSN");
                break;
            // <ID #>
            case "<<ID #>>":
                rValue = GetDisplayString("ID");
                break;
            // <State ID>
            case "<<State ID>>":
                rValue = GetDisplayString("StateID");
                break;
            // <Building #>
            case "<<Building #>>":
                rValue = GetDisplayString("Building");
                break;
            // <Resident Dist>
            case "<<Resident Dist>>":
                // For Iowa buildings, the resident district comes from GetIowaEnrollmentHistory;
                // elsewhere it comes from the ResidentDist column of the student query.
                if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
                {
                    rValue = GetIowaEnrollmentHistory("ResidentDistrict");
                }
                else
                {
                    rValue = GetDisplayString("ResidentDist");
                }
                break;
            // <Advisor>
            case "<<Advisor>>":
                rValue = GetDisplayString("Advisor");
                break;
            // <Advisor Email>
            case "<<Advisor Email>>":
                rValue = GetDisplayString("AdvisorEmail");
                break;
            // <County>
            case "<<County>>":
                // Same state split as resident district: Iowa reads ResidentCounty through
                // GetIowaEnrollmentHistory, and other states use the County column.
                if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
                {
                    rValue = GetIowaEnrollmentHistory("ResidentCounty");
                }
                else
                {
                    rValue = GetDisplayString("County");
                }
                break;
            // <Resident>
            case "<<Resident>>":
                rValue = GetDisplayString("ResidentStatus");
                break;

            // <Transported>
            case "<<Transported>>":
                rValue = GetDisplayString("Transported");
                break;

            // <Hispanic/Latino>
            case "<<Hispanic-Latino>>":
                rValue = GetDisplayString("Hisp");
                break;

            // <Am Indian - Alaskan>
            case "<<Am Indian - Alaskan>>":
                rValue = GetDisplayString("AmInd");
                break;

            // <Asian>
            case "<<Asian>>":
                rValue = GetDisplayString("Asian");
                break;

            // <Black - Afr Am>
            case "<<Black - Afr Am>>":
                rValue = GetDisplayString("Black");
                break;

            // <Hawaiian - Pacif Isl>
            case "<<Hawaiian - Pacif Isl>>":
                rValue = GetDisplayString("PacIsl");
                break;

            // <White>
            case "<<White>>":
                rValue = GetDisplayString("White");
                break;

            // <Ethnicity>
            case "<<Ethnicity>>":
                rValue = GetDisplayString("Ethnicity");
                break;

            // <Primary Language (Numeric)>
            case "<<Prim Lang (Num)>>":
                rValue = GetDisplayString("PriL_Num");
                break;

            // <Primary Language (Alpha)>
            case "<<Prim Lang (Alpha)>>":
                rValue = GetDisplayString("PriL_Txt");
                break;

            // <Primary Home Language (Numeric)>
            case "<<Home Lang (Num)>>":
                // Home language tokens read the same PriL columns as the primary language tokens,
                // so the two pairs print the same values.
                rValue = GetDisplayString("PriL_Num");
                break;

            // <Primary Home Language (Alpha)>
            case "<<Home Lang (Alpha)>>":
                rValue = GetDisplayString("PriL_Txt");
                break;

            // <Comment>
            case "<<Comment>>":
                rValue = GetDisplayString("Comment");
                break;

            // <Graduation Date>
            case "<<Graduation Date>>":
                rValue = GetDisplayString("GradDate");
                break;

            // <Lunch Status>
            case "<<Lunch Status>>":
                rValue = GetDisplayString("LunchStatus");
                break;

            // <Siblings>
            case "<<Siblings>>":
                // Sibling text comes from GetSiblings, not from the student query columns.
                rValue = GetSiblings();
                break;

            // <Last Physical Date>
            case "<<Last Physical Date>>":
                // Health tokens go through GetHealthHistory, which loads the health data set the
                // first time it is needed.
                rValue = GetHealthHistory("HHLastPhys");
                break;

            // <Last Parent Permission Date>
            case "<<Last Par Permission Date>>":
                rValue = GetHealthHistory("HHLastParPermiss");
                break;

            // <Health History - Conditions>
            case "<<Health Hist - Conditions>":
                // This label ends with a single ">", so only that exact token text matches.
                // "<<Health Hist - Conditions>>" with two brackets falls to the default and yields
                // "".
                rValue = GetHealthHistory("HHConditions");
                break;

            // <Health History - Insurance>
            case "<<Health Hist - Insurance>>":
                rValue = GetHealthHistory("HHInsurance");
                break;

            // <Health History - Medical Emergency Plan>
            case "<<Health Hist - Med Em Plan>>":
                rValue = GetHealthHistory("HHMedEmPlan");
                break;

            // <Health History - Medicines>
            case "<<Health Hist - Medicines>>":
                rValue = GetHealthHistory("HHMedicines");
                break;

            // <Custom Field>
            case "<<Custom Field>>":
                // Uses the number extracted from the token at the top of this method.
                rValue = GetCustomField(customFieldNum);
                break;

            default:
                // Unrecognized tokens print as an empty string.
                rValue = "";
                break;
        }

        return rValue;
    }

    /// <summary>
    /// Returns the value of a custom field from the <c>CustomFields_StudentData</c> table
    /// </summary>
    /// <param name="fieldNum">the field number as it is represented in the CustomFields_FieldInfo table</param>
    /// <returns></returns>
    protected string GetCustomField(int fieldNum)
    {
        string responseValue = "";
        // On first call, loads the building's entire custom-field student data table into
        // _dsCustomStuData. Later calls, for any student, reuse it.
        if (_dsCustomStuData.Tables.Count == 0)
        {
            // Get the data
            // Create the Table and SQL Query Strings
            string customStudentDataTable = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_StudentData");
            string query4 = "SELECT * FROM " + customStudentDataTable + ";";

            string[] tables = new string[1] { customStudentDataTable };
            string[] queries = new string[1] { query4 };

            _dsCustomStuData = TelmeLio.DataAccess.RunSqlQuerywithDataSet(queries, tables);
        }

        // Scans every row. If several rows match the same student and field number, the last one
        // wins; with no match the result is "".
        foreach (DataRow customStuDataRow in _dsCustomStuData.Tables[0].Rows)
        {
            // StuRefNum is compared as text. Convert.ToInt32 throws on a DBNull CustomFieldNum, so
            // rows with a null field number break the scan.
            if (customStuDataRow["StuRefNum"].ToString() == _stuRefNum && Convert.ToInt32(customStuDataRow["CustomFieldNum"]) == fieldNum)
            {
                responseValue = customStuDataRow["DataField"].ToString();
            }
        }

        return responseValue;
    }

    /// <summary>
    /// retrieves the value for the specified health history category
    /// </summary>
    /// <param name="hCategory"></param>
    /// <returns></returns>
    protected string GetHealthHistory(string hCategory)
    {
        string retVal = "";

        // On first call, loads three whole tables. The helpers read Tables[0] as student health
        // rows and Tables[1] as health codes, matching the order of these arrays.
        if (_dsHealth.Tables.Count == 0)
        {
            // Get the Health History DataSet
            // Create the Table and SQL Query Strings
            string studentHealthTable = "HealthHistory";
            string healthMastTable = "static_healthhistorycodes";
            string healthSubTable = "static_healthhistorysubselections";

            string query1 = "SELECT * FROM " + studentHealthTable + ";";
            string query2 = "SELECT * FROM " + healthMastTable + ";";
            string query3 = "SELECT * FROM " + healthSubTable + ";";

            string[] tables = new string[3] { studentHealthTable, healthMastTable, healthSubTable };
            string[] queries = new string[3] { query1, query2, query3 };

            _dsHealth = TelmeLio.DataAccess.RunSqlQuerywithDataSet(queries, tables);
        }

        // Each category maps to one helper or record type, passed as text because rows are
        // compared through ToString. Last physical uses "8" and parent permission uses "13"; an
        // unknown category returns "".
        switch (hCategory)
        {
            case "HHLastPhys":
                retVal = GetHealthDate("8");
                break;

            case "HHLastParPermiss":
                retVal = GetHealthDate("13");
                break;

            case "HHConditions":
                retVal = GetHealthConditions();
                break;

            case "HHInsurance":
                retVal = GetHHInsurance();
                break;

            case "HHMedEmPlan":
                retVal = GetHHEmMedicalPlan();
                break;

            case "HHMedicines":
                retVal = GetHHMedicines();
                break;
        }

        return retVal;
    }

    /// <summary>
    /// Returns a delimited string of the student's health conditions
    /// </summary>
    /// <returns></returns>
    protected string GetHealthConditions()
    {
        string resp = "";

        // For each of this student's rows with record type 21, appends the description of every
        // code row in Tables[1] whose RecordType is also 21. Two such student rows therefore
        // repeat that list twice.
        foreach (DataRow dr in _dsHealth.Tables[0].Rows)
        {
            if (_stuRefNum == dr["StuRefNum"].ToString())
            {
                if (dr["RecordType"].ToString() == "21")
                {
                    foreach (DataRow dr1 in _dsHealth.Tables[1].Rows)
                    {
                        if (dr1["RecordType"].ToString() == "21")
                        {
                            resp += dr1["HealthCodeDescription"].ToString() + ", ";
                        }
                    }
                }
            }
        }

        if (resp != "")
        {
            // Removes the final ", ", so "A, B, " becomes "A, B". The check above skips this when
            // nothing was found, which would otherwise make Remove fail.
            resp = resp.Remove(resp.Length - 2, 2);
        }

        return resp;
    }

    /// <summary>
    /// Returns the student's health insurance carrier
    /// </summary>
    /// <returns></returns>
    protected string GetHHInsurance()
    {
        string resp = "";

        foreach (DataRow dr in _dsHealth.Tables[0].Rows)
        {
            if (_stuRefNum == dr["StuRefNum"].ToString())
            {
                if (dr["RecordType"].ToString() == "19")
                {
                    // When several record-type-19 rows exist for the student, the last one in
                    // table order wins; none gives "".
                    resp = dr["Comment"].ToString();
                }
            }
        }

        return resp;
    }

    /// <summary>
    /// Returns the description of a student's medical emergency plan
    /// </summary>
    /// <returns></returns>
    protected string GetHHEmMedicalPlan()
    {
        string resp = "";

        foreach (DataRow dr in _dsHealth.Tables[0].Rows)
        {
            if (_stuRefNum == dr["StuRefNum"].ToString())
            {
                if (dr["RecordType"].ToString() == "15")
                {
                    // Same rule for record type 15: the Comment of the last matching row in table
                    // order, or "" if there is none.
                    resp = dr["Comment"].ToString();
                }
            }
        }

        return resp;
    }

    /// <summary>
    /// Returns a delimited string of the student's health medicines
    /// </summary>
    /// <returns></returns>
    protected string GetHHMedicines()
    {
        string resp = "";

        foreach (DataRow dr in _dsHealth.Tables[0].Rows)
        {
            if (_stuRefNum == dr["StuRefNum"].ToString())
            {
                if (dr["RecordType"].ToString() == "22")
                {
                    // Collects the Comment of every record-type-22 row for the student in table
                    // order, each followed by ", ".
                    resp += dr["Comment"].ToString() + ", ";
                }
            }
        }

        if (resp != "")
        {
            // Trims the trailing separator, so "X, Y, " becomes "X, Y".
            resp = resp.Remove(resp.Length - 2, 2);
        }

        return resp;
    }

    /// <summary>
    /// returns the student's specified health date
    /// </summary>
    /// <param name="recType"></param>
    /// <returns></returns>
    protected string GetHealthDate(string recType)
    {
        string retVal = "";
        // DateTime.MinValue marks "nothing found yet"; any real date compares greater and replaces
        // it.
        DateTime mostRecentDate = DateTime.MinValue;
        DateTime thisDate;

        foreach (DataRow dr in _dsHealth.Tables[0].Rows)
        {
            if (dr["StuRefNum"].ToString() == _stuRefNum)
            {
                if (dr["RecordType"].ToString() == recType)
                {
                    // Convert.ToDateTime throws on a DBNull or unparseable Date value in a
                    // matching row.
                    thisDate = Convert.ToDateTime(dr["Date"]);
                    // Keeps the later of the stored date and this row's date, so the result is the
                    // most recent matching date whatever the row order.
                    if (DateTime.Compare(mostRecentDate, thisDate) < 0)
                    {
                        mostRecentDate = thisDate;
                    }
                }
            }
        }

        // MinValue still here means no matching row was found, so "" is returned. Otherwise the
        // date is formatted in the current culture's short date pattern.
        if (mostRecentDate != DateTime.MinValue)
        {
            retVal = mostRecentDate.ToShortDateString();
        }

        return retVal;
    }
}
