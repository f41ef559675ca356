/*
 * Builds an XML student course-mark submission for the current building, and separately checks the
 * same data for problems and shows them on the page. On the first request Page_Load chooses which
 * panels and year-specific placeholders are shown, then runs Check_Errors. Export_XML calls
 * Create_MCCC_Student_table, which queries schedule grades joined to students, sections, courses,
 * grading schemes, rooms and teachers. It writes the XML as text rows of a one-column DataTable
 * and hands that table to the export routine through session. Both paths expand each query row
 * into grade entries through DorneNia.Grades.GetCumGPACourse and pass every entry through the same
 * grade, term and string-cleaning helpers. Both pick the schema version from today's date, so the
 * checks and the export agree on which mark field is used.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ObvaDor;
using BririVio;
using DorneNia;
using PrireTia;
using TelmeLio;

public partial class MCCC_Student_File : System.Web.UI.Page
    {
        /// <summary>
        /// Selector values for MassageStringForPermittedCharactersOnly. Each one picks a single
        /// whitelist there, and any other value falls back to the same set as k_xml_permitted.
        /// </summary>
        private const int k_xml_permitted = 1;
        private const int k_alpha_dash_apostrophe = 2;
        private const int k_alphanumeric = 3;
        private const int k_numeric = 4;
        
        /// <summary>
        /// btn_capture is registered on every request, postbacks included, so it always causes a
        /// full postback rather than an asynchronous one inside the update panel. Everything else
        /// runs on the first request only. That code sets the district panels, shows one message
        /// placeholder for the session year, decides whether the export section and summary panel
        /// are visible, and runs Check_Errors so the error lists are already filled when the page
        /// first appears.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // class instance is "imbedded" within 
            // this webpage's <asp:updatepanel> element
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_capture);


            // Convert.ToInt16 of a missing session entry returns 0. A 0 matches no placeholder
            // below and takes the default branch of the switch.
            short schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

            if (!Page.IsPostBack)
            {
                // When the user is logged into a district, only the in-district panel is shown and
                // the return ends Page_Load. The privilege call, the placeholders, the export
                // switch and Check_Errors below therefore run only for a user who is not logged
                // into a district.
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    pnl_notindistrict.Visible = false;
                    pnl_indistrict.Visible = true;
                    return;
                }
                else
                {
                    pnl_notindistrict.Visible = true;
                    pnl_indistrict.Visible = false;
                }

                CurrentUserSettings.GetCurrentUserPriv(7);

                // Each placeholder is visible only when the session year equals its starting year.
                // For years 2009 through 2026 exactly one placeholder shows, and for any other
                // year none does. Adding a year means adding both the placeholder and an
                // assignment here.
                ph_mccc_messages_0910.Visible = (schoolSpecsYear == 2009);
                ph_mccc_messages_1011.Visible = (schoolSpecsYear == 2010);
                ph_mccc_messages_1112.Visible = (schoolSpecsYear == 2011);
                ph_mccc_messages_1213.Visible = (schoolSpecsYear == 2012);
                ph_mccc_messages_1314.Visible = (schoolSpecsYear == 2013);
                ph_mccc_messages_1415.Visible = (schoolSpecsYear == 2014);
                ph_mccc_messages_1516.Visible = (schoolSpecsYear == 2015);
                ph_mccc_messages_1617.Visible = (schoolSpecsYear == 2016);
                ph_mccc_messages_1718.Visible = (schoolSpecsYear == 2017);
                ph_mccc_messages_1819.Visible = (schoolSpecsYear == 2018);
                ph_mccc_messages_1920.Visible = (schoolSpecsYear == 2019);
                ph_mccc_messages_2021.Visible = (schoolSpecsYear == 2020);
                ph_mccc_messages_2122.Visible = (schoolSpecsYear == 2021);
                ph_mccc_messages_2223.Visible = (schoolSpecsYear == 2022);
                ph_mccc_messages_2324.Visible = (schoolSpecsYear == 2023);
                ph_mccc_messages_2425.Visible = (schoolSpecsYear == 2024);
                ph_mccc_messages_2526.Visible = (schoolSpecsYear == 2025);
                ph_mccc_messages_2627.Visible = (schoolSpecsYear == 2026);
                
                // Only 2025 can show the export controls and the summary panel, and only when the
                // beta participation check returns true. The same check drives both controls, so
                // they are shown or hidden together.
                switch(schoolSpecsYear)
                {
                    case 2026:
                    ph_mccc_export_enabled.Visible = false;
                    pnl_summary.Visible = false;
                    break;

                    case 2025:
                    ph_mccc_export_enabled.Visible = BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-6496");
                    pnl_summary.Visible = BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-6496");
                    break;

                    // These listed years give the same hidden result as the default branch.
                    // Keeping them explicit lets a single year be moved into its own branch
                    // without touching the others.
                    case 2009:
                    case 2010:
                    case 2011:
                    case 2012:
                    case 2013:
                    case 2014:
                    case 2015:
                    case 2016:
                    case 2017:
                    case 2018:
                    case 2019:
                    case 2020:
                    case 2021:
                    case 2022:
                    case 2023:
                    case 2024:
                    ph_mccc_export_enabled.Visible = false;
                    pnl_summary.Visible = false;
                    break;
                    
                    // Any year not listed, including the 0 produced by a missing session value,
                    // hides both the export controls and the summary panel.
                    default:
                    ph_mccc_export_enabled.Visible = false;
                    pnl_summary.Visible = false;
                    break;
                }

                // The print button is made visible here. Check_Errors enables it when at least one
                // error category has entries, and it is never disabled there.
                btn_print_errors.Visible = true;
                Check_Errors();
            }
        }
        
        //*              //
        // custom methods //
        //*              //
        protected string CreateStartStr(string begin_str)
        {
            // Returns an opening tag followed by a carriage return; for example, "Header" gives
            // "<Header>\r". The argument may carry attributes, as the root element's does, so the
            // matching CreateEndStr call must be given only the bare element name.
            begin_str = "<" + begin_str + ">" + "\r";

            return begin_str;
        }

        /// <summary>
        /// Returns a closing tag followed by a carriage return; for example, "Sites" gives
        /// "&lt;/Sites&gt;\r". Nothing checks that it matches an open tag, so callers must keep
        /// their start and end calls in nesting order.
        /// </summary>
        protected string CreateEndStr(string end_str)
        {
            end_str = "</" + end_str + ">" + "\r";

            return end_str;
        }

        /// <summary>
        /// Wraps a value in an element on one line; for example, ("UnitType", "03") gives
        /// "&lt;UnitType&gt;03&lt;/UnitType&gt;\r". An empty value returns an empty string, so the
        /// element is left out entirely, and that is how optional fields disappear from the file. A
        /// null value fails on the Length read. The value is inserted as given, so callers must
        /// escape it first wherever it can hold XML special characters.
        /// </summary>
        protected string CreateValStr(string variable_str, string val_str)
        {
            if (val_str.Length > 0)
            {
                variable_str = "<" + variable_str + ">" + val_str + "</" + variable_str + ">" + "\r";
            }
            else
            {
                variable_str = "";
            }
            
            return variable_str;
        }

        /// <summary>
        /// Maps a text flag to "true" or "false". Only the exact strings "False" and "0" give
        /// "false". Anything else gives "true", including "false", "no", an empty string and null,
        /// because none of those equals either compared string.
        /// </summary>
        protected string checkBool(String boolVal)
        {
            string trueFalse = "true";

            if (boolVal == "False" || boolVal == "0")
            {
                trueFalse = "false";
            }

            return trueFalse;
        }

        /// <summary>
        /// Returns true only when every character of the trimmed value is one of the letters in
        /// xml_comment_levels; for example, "AD" passes and "AZ" fails. An empty or all-space value
        /// has no characters to test and returns true. The loop keeps running after a miss, but
        /// nothing in it can set the result back to true.
        /// </summary>
        protected bool CheckCourseLevel(string TempStr_str)
        {
            bool chars_are_allowed = true;

            TempStr_str = TempStr_str.Trim();
            char[] theTempStrChars = TempStr_str.ToCharArray();

            string xml_comment_levels = "BGEDACNX";

            for (int i = 0; i < theTempStrChars.Length; i++)
            {
                if (!xml_comment_levels.Contains(theTempStrChars[i].ToString()))
                {
                    chars_are_allowed = false;
                }
            }

            return chars_are_allowed;
        }

        /// <summary>
        /// Cleans a value for the XML in three steps: trim it, replace each character outside the
        /// chosen whitelist with a space, then escape the XML special characters as entities. For
        /// example, with k_alpha_dash_apostrophe, "Ab'c-de" becomes "Ab&amp;apos;c-de", and "Ab2"
        /// becomes "Ab " because digits are not allowed in that set.
        /// </summary>
        protected string MassageStringForPermittedCharactersOnly(string TempStr_str, int whichString)
        {
            // Only the first set contains the double quote, ampersand and angle brackets. The
            // apostrophe set lets ' through, and it is then escaped as &apos;. The alphanumeric
            // and numeric sets contain none of the escaped characters, so their results never hold
            // entities.
            string xml_comment_permitted = @"abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789'`~!@#$%^&*()-_=+[{]}|;:,<.>/? \""";
            string alpha_dash_apostrophe = @"abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ'- ";
            string alphanumeric = @"abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789 ";
            string numeric = @"0123456789 ";
            string chars_are_allowed = "";

            switch (whichString)
            {
                case k_xml_permitted:
                    chars_are_allowed = xml_comment_permitted;
                    break;

                case k_alpha_dash_apostrophe:
                    chars_are_allowed = alpha_dash_apostrophe;
                    break;

                case k_alphanumeric:
                    chars_are_allowed = alphanumeric;
                    break;

                case k_numeric:
                    chars_are_allowed = numeric;
                    break;

                default:
                    chars_are_allowed = xml_comment_permitted;
                    break;
            }

            // Trimming runs before filtering. A character at either end that gets replaced below
            // therefore leaves a space in the result; for example, "Ab!" under k_alphanumeric
            // gives "Ab " with a trailing space.
            TempStr_str = TempStr_str.Trim();
            char[] theTempStrChars = TempStr_str.ToCharArray();

            // Characters are replaced in place and never removed, so the filtered array keeps the
            // trimmed input's length.
            for (int i = 0; i < theTempStrChars.Length; i++)
            {
                if (!chars_are_allowed.Contains(theTempStrChars[i].ToString()))
                {
                    theTempStrChars[i] = ' ';
                }
            }

            string return_str = "";

            // Encoding.ASCII is static. OK
            byte[] asciiBytes = System.Text.Encoding.ASCII.GetBytes(theTempStrChars);

            // After filtering, every remaining character is ASCII, because all four whitelists are
            // ASCII and anything else became a space. GetBytes therefore yields one byte per
            // character, and asciiBytes[i] lines up with theTempStrChars[i]. The five compared
            // values are the ASCII codes of the double quote, ampersand, apostrophe, less-than and
            // greater-than, and each becomes its named entity. For example, "A<B" under
            // k_xml_permitted becomes "A&lt;B".
            for (int i = 0; i < theTempStrChars.Length; i++)
            {
                if (asciiBytes[i] == 34)
                {
                    return_str = return_str + "&quot;";
                }
                else if (asciiBytes[i] == 38)
                {
                    return_str = return_str + "&amp;";
                }
                else if (asciiBytes[i] == 39)
                {
                    return_str = return_str + "&apos;";
                }
                else if (asciiBytes[i] == 60)
                {
                    return_str = return_str + "&lt;";
                }
                else if (asciiBytes[i] == 62)
                {
                    return_str = return_str + "&gt;";
                }
                else
                {
                    return_str = return_str + theTempStrChars[i].ToString();
                }
            }

            return return_str;
        }

        /// <summary>
        /// Event handler that runs the whole export. It ignores the returned table, because
        /// Create_MCCC_Student_table has already stored it in session and called the export routine
        /// itself.
        /// </summary>
        protected void Export_XML(Object sender, EventArgs e)
        {
            Create_MCCC_Student_table();
        }
        
        /// <summary>
        /// Builds the submission as ordered text rows. The order is: the root start tag with its
        /// schema location, SchemaVersion, a Header holding the organisation, year, distinct sites
        /// and vendor name, then StudentSectionRecords with one row per query row, and finally the
        /// closing tags. It then stores the table and the file settings in session, calls the
        /// export routine and returns the same table.
        /// </summary>
        protected System.Data.DataTable Create_MCCC_Student_table()
        {
            string Students_tablename = SqlTableDefinitions.GetAYearTablename("Students");
            string StuContactRefOther_tablename = "StuContactRefOther";
            string ScheduleGrades_tablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
            string Courses_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            string CourseSections_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
            string Teachers_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            string Rooms_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
            string static_gradingschemes_tablename = "static_gradingschemes";
            string GradeValues_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
            // Building number, district number and district type are zero-padded to widths of 3, 4
            // and 2; for example, district "42" becomes "0042" and building "7" becomes "007".
            // Values already at or over the width are left unchanged.
            string wherebuildingnum = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');
            string distnum = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');
            string disttype = Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, '0');
            // yearnum is the fall year plus one, padded to two digits, and is later written as
            // "20" + yearnum. apparent_year on the next statement joins the fall year and the
            // following one. For example, a fall value of 9 gives yearnum "10", a Year element of
            // "2010", and "0910" in the file name.
            string yearnum = (Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1).ToString().PadLeft(2, '0');
            string apparent_year = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall.ToString().PadLeft(2, '0') + (Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1).ToString().PadLeft(2, '0');
            // Today's date as yyyymmdd; for example, the 7th day of the 3rd month contributes "03"
            // and "07". It is used in the file name and, once converted to an integer, to choose
            // the schema version.
            string todaydate = System.DateTime.Now.Date.Year.ToString() + System.DateTime.Now.Date.Month.ToString().PadLeft(2, '0') + System.DateTime.Now.Date.Day.ToString().PadLeft(2, '0');
            // For district "0042", building "007" and apparent year "0910", the name is
            // "MCCC_STUDENT_0042007_0910_" followed by today's yyyymmdd. The ".xml" extension is
            // added when the name is placed in session.
            string file_name_export = "MCCC_STUDENT_" + distnum + wherebuildingnum + "_" + apparent_year + "_" + todaydate;
            // Session year, used below to choose between CourseNum and UserCourseID as the subject
            // code. A missing value converts to 0, which takes the CourseNum branch.
            int year_int = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

            // 20150417 schema 3 begins

            string ed_xml_SchemaVersion = "2";

            // The version depends on the server's current date, not on the school year being
            // exported, so exporting an earlier year today still uses the newest schema.
            // Check_Errors repeats the same comparison, so its checks match the export. Version 4
            // writes StateReportingGrade as the mark, while versions 2 and 3 write the cleaned
            // grade name.
            if (Convert.ToInt32(todaydate) > 20180329)
            {
                ed_xml_SchemaVersion = "4";
            }
            else if (Convert.ToInt32(todaydate) > 20150417)
            {
                ed_xml_SchemaVersion = "3";
            }

            // The root start tag carries the schema location attribute and the XMLSchema-instance
            // namespace, and only the schema file name differs between versions. CreateStartStr
            // adds the angle brackets, and the closing tag written at the end uses the bare
            // element name.
            string xml_student_filename = "MCCCStudentSubmission xsi:noNamespaceSchemaLocation=\"DistrictStudent_schema.xsd\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"";

            if (ed_xml_SchemaVersion == "4")
            {
                xml_student_filename = "MCCCStudentSubmission xsi:noNamespaceSchemaLocation=\"DistrictStudent_schema XSD V4.xsd\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"";
            }
            else if (ed_xml_SchemaVersion == "3")
            {
                xml_student_filename = "MCCCStudentSubmission xsi:noNamespaceSchemaLocation=\"DistrictStudent_schema3.xsd\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"";
            }

            // 20150417 schema 3 done

            System.Data.DataTable ZENRETIX_export_tbl = new System.Data.DataTable();

            // A single string column, "Record". Each row holds one or more finished XML lines, and
            // the rows taken in order make up the file.
            System.Data.DataColumn ZENRETIX_export_colName = new System.Data.DataColumn();
            ZENRETIX_export_colName.DataType = System.Type.GetType("System.String");
            ZENRETIX_export_colName.ColumnName = "Record";
            ZENRETIX_export_tbl.Columns.Add(ZENRETIX_export_colName);

            System.Data.DataTable return_tbl = new System.Data.DataTable();

            // One row per student grade record, joined to section, course and grading scheme; room
            // and teacher are LEFT JOINs, so Site and TeacherFileFolder may be null. Rows are
            // limited to this building's students with IsIncludeInMCCC set, a term code in the
            // listed set, a period other than 255, a non-blank ScedCode, and a grade other than
            // 98. They are ordered by last name with apostrophes removed, then first name, term
            // and period, and that order becomes the record order in the file.
            return_tbl = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.LastName, s.FirstName, s.MiddleName, s.SuffixName, s.LegalLastName, s.LegalFirstName, s.LegalMiddleName, s.LegalSuffixName, s.Grade AS GradeLevel, s.Gender, DATE_FORMAT(s.DateOfBirth, '%Y-%m-%d') AS BirthDate " + " , scro.MarssAlternateID AS StateID, c.CourseNum " + " , c.UserCourseID " + " , c.CourseName " + " , cs.SectionID, cs.TermCode, cs.Period, rm.Site, c.AcademicYear, c.Calendar, c.RecordType, c.Weight, c.CourseTermType, c.GradCreditVal, c.CollegeCreditEarned, c.CollegeCode, c.CollegeCourseCode, c.LongCourseName, c.ScedCode, c.CourseLevel, gs.IsSubTerm1Gr, gs.IsSubTerm3Gr, gs.IsTermGrade, gs.IsYearSem1Gr, gs.Divisor " + " , FORMAT(c.Weight/Divisor,3) AS CourseWeight " + " , sg.YearGrade, sg.Qtr1Grade, sg.Qtr2Grade, sg.Qtr3Grade, sg.Qtr4Grade, sg.Sem1Grade, sg.Sem2Grade, sg.Tri1Grade, sg.Tri2Grade, sg.Tri3Grade, sg.Hex1Grade, sg.Hex2Grade, sg.Hex3Grade, sg.Hex4Grade, sg.Hex5Grade, sg.Hex6Grade, sg.SummerGrade, cs.IsMarkingIndicator, tch.FileFolder as TeacherFileFolder " + " FROM " + ScheduleGrades_tablename + " sg " + " JOIN " + Students_tablename + " s ON sg.StuRefNum = s.StuRefNum " +
            
            " JOIN " + StuContactRefOther_tablename + @" scro ON s.StuRefNum = scro.StuRefNum " + 
            " JOIN " + CourseSections_tablename + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " + " JOIN " + Courses_tablename + " c ON cs.CourseNum = c.CourseNum " + " JOIN " + static_gradingschemes_tablename + " gs ON c.GradingSchemeID = gs.GradingSchemeID " + " LEFT JOIN " + Rooms_tablename + " rm ON cs.Room = rm.RoomNumber " + " LEFT JOIN " + Teachers_tablename + " tch ON cs.Teacher = tch.TeacherNumber " +

            " WHERE" + " s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 AND cs.Period IS NOT NULL AND cs.Period <> 255 AND cs.TermCode IN (" + "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35) " + " AND c.ScedCode <> '' AND c.ScedCode <> ' ' AND c.ScedCode IS NOT NULL " + " AND s.IsIncludeInMCCC = 1 " + " AND s.Grade <> 98" + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, cs.TermCode, cs.Period;");

            System.Data.DataTable GradeValues_return_tbl = new System.Data.DataTable();

            // Grade-value table for this year and building. GradeNumber is matched against the
            // numeric grades read from the ScheduleGrades columns. GradeName supplies the local
            // mark, StateReportingGrade the state score, and IsCredit decides whether credits are
            // taken for an entry.
            GradeValues_return_tbl = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber AS GradeNumber " + ", Name as GradeName " + ", StateReportingGrade " + ", IsCredit " + " FROM " + GradeValues_tablename + ";");

            // Collects the distinct site numbers found in the query result, for the Sites element
            // of the header.
            System.Data.DataTable Site_Number_tbl = new System.Data.DataTable();
            System.Data.DataColumn ZENRETIX_export_site = new System.Data.DataColumn();
            ZENRETIX_export_site.DataType = System.Type.GetType("System.String");
            ZENRETIX_export_site.ColumnName = "Site";
            Site_Number_tbl.Columns.Add(ZENRETIX_export_site);
            string local_Site_str = "";

            for (int i = 0; i < return_tbl.Rows.Count; i ++)
            {
                // Sites are padded to three digits, so 5 gives "005". A row with no matching room
                // has a null Site, which reads as "" and pads to "000". "000" is never listed, and
                // the Select filter skips a value already present, so each site appears once, in
                // order of first appearance.
                local_Site_str = return_tbl.Rows[i]["Site"].ToString().PadLeft(3, '0');

                if (local_Site_str != "000" && Site_Number_tbl.Select("Site = '" + local_Site_str + "'").Length == 0)
                {
                    System.Data.DataRow arr_row_5 = Site_Number_tbl.NewRow();
                    arr_row_5["Site"] = local_Site_str;
                    Site_Number_tbl.Rows.Add(arr_row_5);
                }
            }

            // create the XML file
            System.Data.DataRow ZENRETIX_export_row = ZENRETIX_export_tbl.NewRow();
            // Each header piece is its own row, and the row order is the element order in the
            // file. Any insertion must keep start and end tags paired and nested.
            ZENRETIX_export_row["Record"] = CreateStartStr("" + xml_student_filename + "");
            ZENRETIX_export_tbl.Rows.Add(ZENRETIX_export_row);

            ZENRETIX_export_row = ZENRETIX_export_tbl.NewRow();
            ZENRETIX_export_row["Record"] = CreateValStr("SchemaVersion", ed_xml_SchemaVersion);
            ZENRETIX_export_tbl.Rows.Add(ZENRETIX_export_row);

            ZENRETIX_export_row = ZENRETIX_export_tbl.NewRow();
            ZENRETIX_export_row["Record"] = CreateStartStr("Header");
            ZENRETIX_export_tbl.Rows.Add(ZENRETIX_export_row);

            ZENRETIX_export_row = ZENRETIX_export_tbl.NewRow();
            ZENRETIX_export_row["Record"] = CreateStartStr("OrganizationID");
            ZENRETIX_export_tbl.Rows.Add(ZENRETIX_export_row);

            ZENRETIX_export_row = ZENRETIX_export_tbl.NewRow();
            ZENRETIX_export_row["Record"] = CreateValStr("UnitNumber", distnum);
            ZENRETIX_export_tbl.Rows.Add(ZENRETIX_export_row);

            ZENRETIX_export_row = ZENRETIX_export_tbl.NewRow();
            ZENRETIX_export_row["Record"] = CreateValStr("UnitType", disttype);
            ZENRETIX_export_tbl.Rows.Add(ZENRETIX_export_row);

            ZENRETIX_export_row = ZENRETIX_export_tbl.NewRow();
            ZENRETIX_export_row["Record"] = CreateEndStr("OrganizationID");
            ZENRETIX_export_tbl.Rows.Add(ZENRETIX_export_row);

            ZENRETIX_export_row = ZENRETIX_export_tbl.NewRow();
            ZENRETIX_export_row["Record"] = CreateValStr("Year", ("20" + yearnum));
            ZENRETIX_export_tbl.Rows.Add(ZENRETIX_export_row);

            ZENRETIX_export_row = ZENRETIX_export_tbl.NewRow();
            ZENRETIX_export_row["Record"] = CreateStartStr("Sites");
            ZENRETIX_export_tbl.Rows.Add(ZENRETIX_export_row);

            // One SiteNumber element per distinct site. If no row has a site, the Sites element is
            // written with nothing inside it.
            for (int i = 0; i < Site_Number_tbl.Rows.Count; i++)
            {
                ZENRETIX_export_row = ZENRETIX_export_tbl.NewRow();
                ZENRETIX_export_row["Record"] = CreateValStr("SiteNumber", Site_Number_tbl.Rows[i]["Site"].ToString());
                ZENRETIX_export_tbl.Rows.Add(ZENRETIX_export_row);
            }

            ZENRETIX_export_row = ZENRETIX_export_tbl.NewRow();
            ZENRETIX_export_row["Record"] = CreateEndStr("Sites");
            ZENRETIX_export_tbl.Rows.Add(ZENRETIX_export_row);

            ZENRETIX_export_row = ZENRETIX_export_tbl.NewRow();
            ZENRETIX_export_row["Record"] = CreateValStr("VendorName", "ZENRETIX");
            ZENRETIX_export_tbl.Rows.Add(ZENRETIX_export_row);

            ZENRETIX_export_row = ZENRETIX_export_tbl.NewRow();
            ZENRETIX_export_row["Record"] = CreateEndStr("Header");
            ZENRETIX_export_tbl.Rows.Add(ZENRETIX_export_row);

            ZENRETIX_export_row = ZENRETIX_export_tbl.NewRow();
            ZENRETIX_export_row["Record"] = CreateStartStr("StudentSectionRecords");
            ZENRETIX_export_tbl.Rows.Add(ZENRETIX_export_row);

            int SYR = 3;
            int GradeLevel = 0;
            int CreditVal = 0;
            bool IsMarkingIndicator = true;
            string CourseLevel = "";
            string LastName = "";
            string FirstName = "";
            string MiddleName = "";
            string SuffixName = "";
            string LegalLastName = "";
            string LegalFirstName = "";
            string LegalMiddleName = "";
            string LegalSuffixName = "";
            string StateStudentId = "";
            string SiteNumber = "";
            string AcademicYearNumber = "";
            string CalendarNumber = "";
            string FileFolder = "";
            string LocalCourseCode = "";
            string CollegeCode = "";
            bool gradeGetsCredit = false;
            string StateCourseCode = "";
            decimal CollegeCreditEarned = 0;
            decimal CourseWeight = 0;

            // Each query row becomes exactly one row of the export table, holding the joined XML
            // for every grade entry that row yields. A row with no entries, or with a RecordType
            // outside 1 to 4, still adds a row, with empty text.
            for (int i = 0; i < return_tbl.Rows.Count; i++)
            {
                System.Data.DataRow ZENRETIX_export_rowB = ZENRETIX_export_tbl.NewRow();
                System.Text.StringBuilder tmp_string = new System.Text.StringBuilder();

                // Both arrays are passed by ref to GetCumGPACourse and read afterwards. Slot 0 of
                // cgpa_num_int is used as the entry count, its slots from 1 on hold codes that
                // GetGradeNumber maps to grade columns, and ptr_terms_arr holds the term code for
                // each entry in the same slot. With six slots, at most five entries fit after the
                // count.
                int[] cgpa_num_int = new int[6];
                int[] ptr_terms_arr = new int[6];

                // A null or empty CourseTermType or TermCode becomes 0, and an empty
                // grading-scheme flag becomes false, before they are passed to GetCumGPACourse.
                // Non-empty values are converted directly.
                int course_term_type_int = (return_tbl.Rows[i]["CourseTermType"].ToString() == "") ? 0 : Convert.ToInt32(return_tbl.Rows[i]["CourseTermType"]);
                int course_term_type_val = (return_tbl.Rows[i]["TermCode"].ToString() == "") ? 0 : Convert.ToInt32(return_tbl.Rows[i]["TermCode"]);

                bool val_year_sem1_grade = (return_tbl.Rows[i]["IsYearSem1Gr"].ToString() == "") ? false : Convert.ToBoolean(return_tbl.Rows[i]["IsYearSem1Gr"]);
                bool val_term_grade = (return_tbl.Rows[i]["IsTermGrade"].ToString() == "") ? false : Convert.ToBoolean(return_tbl.Rows[i]["IsTermGrade"]);
                bool val_sub_term_1_grade = (return_tbl.Rows[i]["IsSubTerm1Gr"].ToString() == "") ? false : Convert.ToBoolean(return_tbl.Rows[i]["IsSubTerm1Gr"]);
                bool val_sub_term_3_grade = (return_tbl.Rows[i]["IsSubTerm3Gr"].ToString() == "") ? false : Convert.ToBoolean(return_tbl.Rows[i]["IsSubTerm3Gr"]);

                // These three are converted without an empty check, so every row must carry
                // GradeLevel, GradCreditVal and IsMarkingIndicator.
                GradeLevel = Convert.ToInt16(return_tbl.Rows[i]["GradeLevel"]);
                CreditVal = Convert.ToInt16(return_tbl.Rows[i]["GradCreditVal"]);
                IsMarkingIndicator = Convert.ToBoolean(return_tbl.Rows[i]["IsMarkingIndicator"]);

                CourseLevel = return_tbl.Rows[i]["CourseLevel"].ToString();

                // The state ID is trimmed and left-padded with zeros to 13 characters, so "12345"
                // becomes "0000000012345". A longer value stays as it is. Check_Errors reports
                // both the all-zero result and any length other than 13.
                StateStudentId = return_tbl.Rows[i]["StateID"].ToString().Trim();
                StateStudentId = StateStudentId.PadLeft(13, '0');

                string SubjCodeNum = "";
                // Session years below 2021 use CourseNum as the subject code, and later years use
                // UserCourseID. Check_Errors applies the same rule, so its messages name the code
                // that is exported.
                if (year_int < 2021)
                {
                    SubjCodeNum = return_tbl.Rows[i]["CourseNum"].ToString();
                }
                else
                {
                    SubjCodeNum = return_tbl.Rows[i]["UserCourseID"].ToString();
                }
                
                // LocalCourseCode is the prefix that Ralsavio.GetMCCCLocalCourseCodePrefix returns
                // for the client number, followed by the subject code padded to at least three
                // characters; for example, subject "45" contributes "045".
                LocalCourseCode = Ralsavio.GetMCCCLocalCourseCodePrefix(Lic_Specs.GetClientNumAsLong()) + SubjCodeNum.PadLeft(3, '0');

                // get grade data
                DorneNia.Grades.GetCumGPACourse(SYR, course_term_type_int, course_term_type_val, val_year_sem1_grade, val_term_grade, val_sub_term_1_grade, val_sub_term_3_grade, ref cgpa_num_int, ref ptr_terms_arr);

                // Runs once per grade entry. Student and course data are re-read on every pass, so
                // a row with two entries writes two complete records, each with its own term and
                // mark.
                for (int num_of_grades = 0; num_of_grades < cgpa_num_int[0]; num_of_grades++)
                {
                    // The path is: entry code, then the numeric grade from the matching column of
                    // this row, then the grade name, credit flag and state score from the
                    // grade-values table. A numeric grade with no matching row in that table gives
                    // empty strings and no credit.
                    int grade_glob_int = GetGradeNumber(cgpa_num_int[num_of_grades + 1], return_tbl.Rows[i]);
                    string CollegeMarkEarned = GetGradeName(GradeValues_return_tbl, grade_glob_int, out gradeGetsCredit);
                    string StateMarkEarned = GetStateStandardScore(GradeValues_return_tbl, grade_glob_int);

                    // Credit values are taken only when three conditions hold: the mark earns
                    // credit, the student's grade level is at least GradCreditVal, and
                    // GradCreditVal is not 13. For example, a grade-10 student in a course with
                    // GradCreditVal 9 and a credit-earning mark qualifies. The weight read here
                    // has already been divided by the scheme's divisor in the query.
                    if (gradeGetsCredit && GradeLevel >= CreditVal && CreditVal != 13)
                    {
                        CourseWeight = Convert.ToDecimal(return_tbl.Rows[i]["CourseWeight"]);
                        CollegeCreditEarned = Convert.ToDecimal(return_tbl.Rows[i]["CollegeCreditEarned"]);
                    }

                    // "N3" formats with three decimals and the current culture's separators. For
                    // example, 0.5 becomes "0.500", and 1234.5 becomes "1,234.500" under a culture
                    // that groups thousands with commas.
                    string LocalCreditsEarned = CourseWeight.ToString("N3");
                    string CollegeCreditsEarned = CollegeCreditEarned.ToString("N3");

                    // The term code for this entry. For example, 5 (QuarterTwo in the lists below)
                    // gives term type "Q" and term number 2.
                    int gradeTerm = ptr_terms_arr[num_of_grades + 1];

                    int AcademicTermNumber = GetMCCCTermNumber(gradeTerm);
                    string AcademicTermType = GetMCCCTermType(gradeTerm);

                    string RecordType = return_tbl.Rows[i]["RecordType"].ToString();

                    LastName = return_tbl.Rows[i]["LastName"].ToString().Trim();
                    FirstName = return_tbl.Rows[i]["FirstName"].ToString().Trim();
                    MiddleName = return_tbl.Rows[i]["MiddleName"].ToString().Trim();
                    SuffixName = return_tbl.Rows[i]["SuffixName"].ToString().Trim();
                    LegalLastName = return_tbl.Rows[i]["LegalLastName"].ToString().Trim();
                    LegalFirstName = return_tbl.Rows[i]["LegalFirstName"].ToString().Trim();
                    LegalMiddleName = return_tbl.Rows[i]["LegalMiddleName"].ToString().Trim();
                    LegalSuffixName = return_tbl.Rows[i]["LegalSuffixName"].ToString().Trim();

                    // The legal first and last names replace the preferred ones only when both are
                    // present. The legal middle name and suffix each replace their counterpart on
                    // their own, below. Cleaning happens after the choice, so legal values are
                    // filtered and escaped as well.
                    if (LegalLastName != "" && LegalFirstName != "")
                    {
                        FirstName = LegalFirstName;
                        LastName = LegalLastName;
                    }

                    LastName = MassageStringForPermittedCharactersOnly(LastName, k_alpha_dash_apostrophe);
                    FirstName = MassageStringForPermittedCharactersOnly(FirstName, k_alpha_dash_apostrophe);

                    if (LegalMiddleName != "")
                    {
                        MiddleName = LegalMiddleName;
                    }

                    MiddleName = MassageStringForPermittedCharactersOnly(MiddleName, k_alpha_dash_apostrophe);

                    if (LegalSuffixName != "")
                    {
                        SuffixName = LegalSuffixName;
                    }

                    // The suffix uses the alphanumeric set, so digits survive but punctuation does
                    // not. For example, "Jr." becomes "Jr " with a trailing space, because the
                    // trim ran before the period was replaced.
                    SuffixName = MassageStringForPermittedCharactersOnly(SuffixName, k_alphanumeric);

                    // The course's RecordType chooses one of four layouts. "1" is a scheduled
                    // record with a Term block, LocalCourseCode and SectionCode. "2" is a project
                    // record with StateCourseCode. "3" is an independent-study record with
                    // LocalCourseCode. "4" is a direct-pay record with StateCourseCode,
                    // CollegeCode and a CollegeMark. Any other value writes nothing for the entry.
                    if (RecordType == "1")
                    {
                        tmp_string.Append(CreateStartStr("ScheduledStudentRecord"));

                        // The site is padded but not checked here, so a row without a room writes
                        // SiteNumber "000". Check_Errors lists such sections.
                        SiteNumber = return_tbl.Rows[i]["Site"].ToString().PadLeft(3, '0');
                        tmp_string.Append(CreateValStr("SiteNumber", SiteNumber));

                        tmp_string.Append(CreateStartStr("Term"));

                        AcademicYearNumber = return_tbl.Rows[i]["AcademicYear"].ToString();
                        tmp_string.Append(CreateValStr("AcademicYearNumber", AcademicYearNumber));

                        CalendarNumber = return_tbl.Rows[i]["Calendar"].ToString();
                        tmp_string.Append(CreateValStr("CalendarNumber", CalendarNumber));

                        tmp_string.Append(CreateValStr("TermType", AcademicTermType));

                        tmp_string.Append(CreateValStr("TermNumber", Convert.ToString(AcademicTermNumber)));

                        tmp_string.Append(CreateEndStr("Term"));

                        tmp_string.Append(CreateValStr("LocalCourseCode", LocalCourseCode));

                        // SectionCode joins the local course code, the two-digit section, and the
                        // term type and number, separated by dots. For example, LocalCourseCode
                        // "P045", section 3, type "S" and number 2 give "P045.03.S2".
                        string section_code = LocalCourseCode.PadLeft(3, '0') + "." + return_tbl.Rows[i]["SectionID"].ToString().PadLeft(2, '0') + "." + AcademicTermType + AcademicTermNumber.ToString();
                        tmp_string.Append(CreateValStr("SectionCode", section_code));

                        tmp_string.Append(CreateStartStr("Student"));

                        tmp_string.Append(CreateValStr("StateStudentId", StateStudentId));
                        tmp_string.Append(CreateValStr("LastName", LastName));
                        tmp_string.Append(CreateValStr("FirstName", FirstName));

                        // Middle name and suffix are optional. Both this length check and the
                        // empty-value rule in CreateValStr leave the element out when the cleaned
                        // value is empty.
                        if (MiddleName.Length > 0)
                        {
                            tmp_string.Append(CreateValStr("MiddleName", MiddleName));
                        }

                        if (SuffixName.Length > 0)
                        {
                            tmp_string.Append(CreateValStr("Suffix", SuffixName));
                        }
                        tmp_string.Append(CreateValStr("Gender", return_tbl.Rows[i]["Gender"].ToString()));

                        // The BirthDate written to the file is the yyyy-mm-dd text produced by
                        // DATE_FORMAT in the query. The DateTime conversion is used only for the
                        // month and year test.
                        DateTime tempBDay = Convert.ToDateTime(return_tbl.Rows[i]["BirthDate"]);
                        if ((tempBDay.Month) > 0 && (tempBDay.Year) > 0)
                            tmp_string.Append(CreateValStr("BirthDate", return_tbl.Rows[i]["BirthDate"].ToString()));

                        tmp_string.Append(CreateEndStr("Student"));

                        // Marks are written only for sections flagged with IsMarkingIndicator.
                        // Other sections get a record with student and course data but no
                        // StudentMarks element.
                        if (IsMarkingIndicator)
                        {
                            tmp_string.Append(CreateStartStr("StudentMarks"));
                            tmp_string.Append(CreateStartStr("ScheduledStudentMark"));

                            // The teacher's file folder keeps only digits and spaces. A null
                            // folder from the LEFT JOIN gives "", and then the element is left
                            // out.
                            FileFolder = MassageStringForPermittedCharactersOnly(return_tbl.Rows[i]["TeacherFileFolder"].ToString(), k_numeric);
                            if (FileFolder.Length > 0)
                            {
                                tmp_string.Append(CreateValStr("FileFolderNumber", FileFolder));
                            }

                            // Schemas 2 and 3 write the cleaned grade name as LocalMarkEarned.
                            // Schema 4 writes the state reporting score exactly as read from the
                            // grade-values table, without filtering.
                            if (ed_xml_SchemaVersion == "3" || ed_xml_SchemaVersion == "2")
                            {
                                CollegeMarkEarned = MassageStringForPermittedCharactersOnly(CollegeMarkEarned, k_xml_permitted);
                                if (CollegeMarkEarned.Length > 0)
                                {
                                    tmp_string.Append(CreateValStr("LocalMarkEarned", CollegeMarkEarned));
                                }
                            }
                            else
                            {
                                if (StateMarkEarned.Length > 0)
                                {
                                    tmp_string.Append(CreateValStr("LocalMarkEarned", StateMarkEarned));
                                }
                            }

                            tmp_string.Append(CreateValStr("LocalCreditsEarned", LocalCreditsEarned));

                            // A scheduled record carries college credits only for CourseLevel "D".
                            // Every other level writes local credits alone.
                            if (CourseLevel == "D")
                            {
                                tmp_string.Append(CreateValStr("CollegeCreditsEarned", CollegeCreditsEarned));
                            }
                            tmp_string.Append(CreateEndStr("ScheduledStudentMark"));

                            tmp_string.Append(CreateEndStr("StudentMarks"));
                        }
                        tmp_string.Append(CreateEndStr("ScheduledStudentRecord"));
                    }
                    else if (RecordType == "2")
                    {
                        // A project record has no Term block, LocalCourseCode or SectionCode. The
                        // course is identified by its cleaned ScedCode, and the mark goes in
                        // UnscheduledStudentMark.
                        tmp_string.Append(CreateStartStr("ProjectStudentRecord"));

                        SiteNumber = return_tbl.Rows[i]["Site"].ToString().PadLeft(3, '0');
                        tmp_string.Append(CreateValStr("SiteNumber", SiteNumber));

                        // ScedCode keeps letters, digits and spaces. If the cleaned result is
                        // empty, StateCourseCode is left out.
                        StateCourseCode = MassageStringForPermittedCharactersOnly(return_tbl.Rows[i]["ScedCode"].ToString(), k_alphanumeric);
                        if (StateCourseCode.Length > 0)
                        {
                            tmp_string.Append(CreateValStr("StateCourseCode", StateCourseCode));
                        }

                        tmp_string.Append(CreateStartStr("Student"));

                        tmp_string.Append(CreateValStr("StateStudentId", StateStudentId));
                        tmp_string.Append(CreateValStr("LastName", LastName));
                        tmp_string.Append(CreateValStr("FirstName", FirstName));

                        if (MiddleName.Length > 0)
                        {
                            tmp_string.Append(CreateValStr("MiddleName", MiddleName));
                        }

                        if (SuffixName.Length > 0)
                        {
                            tmp_string.Append(CreateValStr("Suffix", SuffixName));
                        }
                        tmp_string.Append(CreateValStr("Gender", return_tbl.Rows[i]["Gender"].ToString()));
                        DateTime tempBDay = Convert.ToDateTime(return_tbl.Rows[i]["BirthDate"]);
                        if ((tempBDay.Month) > 0 && (tempBDay.Year) > 0)
                            tmp_string.Append(CreateValStr("BirthDate", return_tbl.Rows[i]["BirthDate"].ToString()));

                        tmp_string.Append(CreateEndStr("Student"));

                        // Project marks follow the same rules as scheduled marks, apart from the
                        // element name and the absence of CollegeCreditsEarned.
                        if (IsMarkingIndicator)
                        {
                            tmp_string.Append(CreateStartStr("StudentMarks"));
                            tmp_string.Append(CreateStartStr("UnscheduledStudentMark"));

                            FileFolder = MassageStringForPermittedCharactersOnly(return_tbl.Rows[i]["TeacherFileFolder"].ToString(), k_numeric);
                            if (FileFolder.Length > 0)
                            {
                                tmp_string.Append(CreateValStr("FileFolderNumber", FileFolder));
                            }

                            if (ed_xml_SchemaVersion == "3" || ed_xml_SchemaVersion == "2")
                            {
                                CollegeMarkEarned = MassageStringForPermittedCharactersOnly(CollegeMarkEarned, k_xml_permitted);
                                if (CollegeMarkEarned.Length > 0)
                                {
                                    tmp_string.Append(CreateValStr("LocalMarkEarned", CollegeMarkEarned));
                                }
                            }
                            else
                            {
                                if (StateMarkEarned.Length > 0)
                                {
                                    tmp_string.Append(CreateValStr("LocalMarkEarned", StateMarkEarned));
                                }
                            }

                            tmp_string.Append(CreateValStr("LocalCreditsEarned", LocalCreditsEarned));
                            tmp_string.Append(CreateEndStr("UnscheduledStudentMark"));

                            tmp_string.Append(CreateEndStr("StudentMarks"));
                        }
                        tmp_string.Append(CreateEndStr("ProjectStudentRecord"));
                    }
                    else if (RecordType == "3")
                    {
                        // Independent-study records use the project layout, except that the course
                        // is identified by LocalCourseCode instead of StateCourseCode.
                        tmp_string.Append(CreateStartStr("IndStudyStudentRecord"));

                        SiteNumber = return_tbl.Rows[i]["Site"].ToString().PadLeft(3, '0');
                        tmp_string.Append(CreateValStr("SiteNumber", SiteNumber));

                        tmp_string.Append(CreateValStr("LocalCourseCode", LocalCourseCode));

                        tmp_string.Append(CreateStartStr("Student"));

                        tmp_string.Append(CreateValStr("StateStudentId", StateStudentId));
                        tmp_string.Append(CreateValStr("LastName", LastName));
                        tmp_string.Append(CreateValStr("FirstName", FirstName));

                        if (MiddleName.Length > 0)
                        {
                            tmp_string.Append(CreateValStr("MiddleName", MiddleName));
                        }

                        if (SuffixName.Length > 0)
                        {
                            tmp_string.Append(CreateValStr("Suffix", SuffixName));
                        }
                        tmp_string.Append(CreateValStr("Gender", return_tbl.Rows[i]["Gender"].ToString()));
                        DateTime tempBDay = Convert.ToDateTime(return_tbl.Rows[i]["BirthDate"]);
                        if ((tempBDay.Month) > 0 && (tempBDay.Year) > 0)
                            tmp_string.Append(CreateValStr("BirthDate", return_tbl.Rows[i]["BirthDate"].ToString()));

                        tmp_string.Append(CreateEndStr("Student"));

                        if (IsMarkingIndicator)
                        {
                            tmp_string.Append(CreateStartStr("StudentMarks"));
                            tmp_string.Append(CreateStartStr("UnscheduledStudentMark"));

                            FileFolder = MassageStringForPermittedCharactersOnly(return_tbl.Rows[i]["TeacherFileFolder"].ToString(), k_numeric);
                            if (FileFolder.Length > 0)
                            {
                                tmp_string.Append(CreateValStr("FileFolderNumber", FileFolder));
                            }

                            if (ed_xml_SchemaVersion == "3" || ed_xml_SchemaVersion == "2")
                            {
                                CollegeMarkEarned = MassageStringForPermittedCharactersOnly(CollegeMarkEarned, k_xml_permitted);
                                if (CollegeMarkEarned.Length > 0)
                                {
                                    tmp_string.Append(CreateValStr("LocalMarkEarned", CollegeMarkEarned));
                                }
                            }
                            else
                            {
                                if (StateMarkEarned.Length > 0)
                                {
                                    tmp_string.Append(CreateValStr("LocalMarkEarned", StateMarkEarned));
                                }
                            }

                            tmp_string.Append(CreateValStr("LocalCreditsEarned", LocalCreditsEarned));
                            tmp_string.Append(CreateEndStr("UnscheduledStudentMark"));

                            tmp_string.Append(CreateEndStr("StudentMarks"));
                        }
                        tmp_string.Append(CreateEndStr("IndStudyStudentRecord"));
                    }
                    else if (RecordType == "4")
                    {
                        // A direct-pay record carries StateCourseCode and CollegeCode and puts its
                        // mark in a CollegeMark element. It has no FileFolderNumber.
                        tmp_string.Append(CreateStartStr("DirectPayStudentRecord"));

                        SiteNumber = return_tbl.Rows[i]["Site"].ToString().PadLeft(3, '0');
                        tmp_string.Append(CreateValStr("SiteNumber", SiteNumber));

                        StateCourseCode = MassageStringForPermittedCharactersOnly(return_tbl.Rows[i]["ScedCode"].ToString(), k_alphanumeric);

                        if (StateCourseCode.Length > 0)
                        {
                            tmp_string.Append(CreateValStr("StateCourseCode", StateCourseCode));
                        }

                        CollegeCode = MassageStringForPermittedCharactersOnly(return_tbl.Rows[i]["CollegeCode"].ToString(), k_xml_permitted);

                        if (CollegeCode.Length > 0)
                        {
                            tmp_string.Append(CreateValStr("CollegeCode", CollegeCode));
                        }

                        tmp_string.Append(CreateStartStr("Student"));

                        tmp_string.Append(CreateValStr("StateStudentId", StateStudentId));
                        tmp_string.Append(CreateValStr("LastName", LastName));
                        tmp_string.Append(CreateValStr("FirstName", FirstName));

                        if (MiddleName.Length > 0)
                        {
                            tmp_string.Append(CreateValStr("MiddleName", MiddleName));
                        }

                        if (SuffixName.Length > 0)
                        {
                            tmp_string.Append(CreateValStr("Suffix", SuffixName));
                        }
                        tmp_string.Append(CreateValStr("Gender", return_tbl.Rows[i]["Gender"].ToString()));
                        DateTime tempBDay = Convert.ToDateTime(return_tbl.Rows[i]["BirthDate"]);
                        if ((tempBDay.Month) > 0 && (tempBDay.Year) > 0)
                            tmp_string.Append(CreateValStr("BirthDate", return_tbl.Rows[i]["BirthDate"].ToString()));

                        tmp_string.Append(CreateEndStr("Student"));

                        // Direct-pay marks are still written only when IsMarkingIndicator is set,
                        // as in the other layouts.
                        if (IsMarkingIndicator)
                        {
                            tmp_string.Append(CreateStartStr("StudentMarks"));
                            tmp_string.Append(CreateStartStr("CollegeMark"));

                            // The same schema rule as in the other layouts decides whether the
                            // grade name or the state score fills CollegeMarkEarned.
                            if (ed_xml_SchemaVersion == "3" || ed_xml_SchemaVersion == "2")
                            {
                                CollegeMarkEarned = MassageStringForPermittedCharactersOnly(CollegeMarkEarned, k_xml_permitted);
                                if (CollegeMarkEarned.Length > 0)
                                {
                                    tmp_string.Append(CreateValStr("CollegeMarkEarned", CollegeMarkEarned));
                                }
                            }
                            else
                            {
                                if (StateMarkEarned.Length > 0)
                                {
                                    tmp_string.Append(CreateValStr("CollegeMarkEarned", StateMarkEarned));
                                }
                            }

                            // CollegeCreditsEarned is always written inside a CollegeMark. In the
                            // scheduled layout, by contrast, it depends on CourseLevel.
                            tmp_string.Append(CreateValStr("CollegeCreditsEarned", CollegeCreditsEarned));

                            // College course code and long name pass through the widest whitelist
                            // and are escaped, so characters such as & or < arrive as entities.
                            // Empty results are left out, and the long name is written as
                            // CollegeCourseTitle.
                            string CollegeCourseCode = MassageStringForPermittedCharactersOnly(return_tbl.Rows[i]["CollegeCourseCode"].ToString(), k_xml_permitted);
                            if (CollegeCourseCode.Length > 0)
                            {
                                tmp_string.Append(CreateValStr("CollegeCourseCode", CollegeCourseCode));
                            }

                            string LongCourseName = MassageStringForPermittedCharactersOnly(return_tbl.Rows[i]["LongCourseName"].ToString(), k_xml_permitted);
                            if (LongCourseName.Length > 0)
                            {
                                tmp_string.Append(CreateValStr("CollegeCourseTitle", LongCourseName));
                            }
                            tmp_string.Append(CreateEndStr("CollegeMark"));

                            tmp_string.Append(CreateEndStr("StudentMarks"));
                        }
                        tmp_string.Append(CreateEndStr("DirectPayStudentRecord"));
                    }
                }

                // All the XML for this query row goes into a single table row. The number of rows
                // between the StudentSectionRecords tags therefore equals the number of query
                // rows.
                ZENRETIX_export_rowB["Record"] = tmp_string.ToString();
                ZENRETIX_export_tbl.Rows.Add(ZENRETIX_export_rowB);
            }

            // The root element is closed with its bare name, because its start-tag text carried
            // the attributes.
            ZENRETIX_export_row = ZENRETIX_export_tbl.NewRow();
            ZENRETIX_export_row["Record"] = CreateEndStr("StudentSectionRecords");
            ZENRETIX_export_tbl.Rows.Add(ZENRETIX_export_row);

            ZENRETIX_export_row = ZENRETIX_export_tbl.NewRow();
            ZENRETIX_export_row["Record"] = CreateEndStr("MCCCStudentSubmission");
            ZENRETIX_export_tbl.Rows.Add(ZENRETIX_export_row);

            // send it to the export functions
            Session["ExportFileName"] = file_name_export + ".xml";
            // Together with the file name set just before, the export settings are: an empty
            // delimiter, a header-row count of "0", and the finished table. All are placed in
            // session before ExportFile_To_Text is called.
            Session["ExportFileDelimiter"] = "";
            Session["ExportFileHeaderRowCount"] = "0";
            Session["ExportFileDataTable"] = ZENRETIX_export_tbl;

            PrireTia.Common.ExportFile_To_Text(false, false);

            // The returned table is the same object that was stored in session.
            return ZENRETIX_export_tbl;
        }

        /// <summary>
        /// Reruns the full check on demand, so the lists reflect any data changed since the page
        /// first loaded.
        /// </summary>
        protected void btn_check_errors_Click(object sender, EventArgs e)
        {
            Check_Errors();
        }

        /// <summary>
        /// Rebuilds the error report. It runs a query close to the export's, adding StudentID and a
        /// term name and ordering by course and section. Each row and grade entry goes through the
        /// same helpers as the export, and messages are collected into seven single-column tables,
        /// each with its own counter. Finally it writes a summary, binds every non-empty list to
        /// its repeater and label, enables the print button when any list has entries, and
        /// refreshes the summary update panel.
        /// </summary>
        protected void Check_Errors()
        {
            string Students_tablename = SqlTableDefinitions.GetAYearTablename("Students");
            string StuContactRefOther_tablename = "StuContactRefOther";
            string ScheduleGrades_tablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
            string Courses_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            string CourseSections_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
            string Teachers_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            string Rooms_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
            string static_gradingschemes_tablename = "static_gradingschemes";
            string GradeValues_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
            string term_codes = "Static_Terms";

            string todaydate = System.DateTime.Now.Date.Year.ToString() + System.DateTime.Now.Date.Month.ToString().PadLeft(2, '0') + System.DateTime.Now.Date.Day.ToString().PadLeft(2, '0');
            int year_int = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

            // The same date-based schema choice as the export. The state-score check and the
            // summary's grade-mark line depend on it.
            string ed_xml_SchemaVersion = "2";
            if (Convert.ToInt32(todaydate) > 20180329)
            {
                ed_xml_SchemaVersion = "4";
            }
            else if (Convert.ToInt32(todaydate) > 20150417)
            {
                ed_xml_SchemaVersion = "3";
            }

            System.Data.DataTable Errors_tbl = new System.Data.DataTable();
            System.Data.DataColumn Site_Name = new System.Data.DataColumn();
            Site_Name.DataType = System.Type.GetType("System.String");
            Site_Name.ColumnName = "Record";
            Errors_tbl.Columns.Add(Site_Name);

            // One counter per error table. Each counts messages added, not distinct students, so
            // one student can raise several counters.
            int Site_Errors = 0;        int FileFolder_Errors = 0;
            int GradeName_Errors = 0;        int StateGradeName_Errors = 0;
            int StateID_Errors = 0;        int CourseID_Errors = 0;
            int BDay_Errors = 0;

            // loadDT_summary returns two tables, each with a single string column "ERROR". Index 0
            // becomes the summary, and index 1 is cloned for every error list, so each list has
            // that column, starts empty and is independent of the others.
            System.Data.DataTable[] arr_dt_summary_arr = new System.Data.DataTable[2];
            arr_dt_summary_arr = loadDT_summary();

            // error summary table
            System.Data.DataTable Summary_status_tbl = new System.Data.DataTable();
            Summary_status_tbl = arr_dt_summary_arr[0];

            // site num errors
            System.Data.DataTable Sites_Number_tbl = new System.Data.DataTable();
            Sites_Number_tbl = arr_dt_summary_arr[1].Clone();

            // Labels and repeaters are hidden before the scan. A category with no errors therefore
            // stays hidden after a rerun that previously showed it.
            lbl_site_number_errors.Visible = false;
            rpt_site_number_errors.Visible = false;

            // file folder errors
            System.Data.DataTable File_Folder_Errors_tbl = new System.Data.DataTable();
            File_Folder_Errors_tbl = arr_dt_summary_arr[1].Clone();

            lbl_file_folder_errors.Visible = false;
            rpt_file_folder_errors.Visible = false;

            //stateGradingScore errors
            System.Data.DataTable State_Grade_Name_Errors_tbl = new System.Data.DataTable();
            State_Grade_Name_Errors_tbl = arr_dt_summary_arr[1].Clone();

            lbl_state_grade_name_errors.Visible = false;
            rpt_state_grade_name_errors.Visible = false;

            // grade name errors
            System.Data.DataTable Grade_Name_Errors_tbl = new System.Data.DataTable();
            Grade_Name_Errors_tbl = arr_dt_summary_arr[1].Clone();

            lbl_grade_name_errors.Visible = false;
            rpt_grade_name_errors.Visible = false;

            // stateID_errors
            System.Data.DataTable StateID_Errors_tbl = new System.Data.DataTable();
            StateID_Errors_tbl = arr_dt_summary_arr[1].Clone();

            lbl_state_id_errors.Visible = false;
            rpt_state_id_errors.Visible = false;

            // course id_errors
            System.Data.DataTable CourseID_Errors_tbl = new System.Data.DataTable();
            CourseID_Errors_tbl = arr_dt_summary_arr[1].Clone();

            lbl_duplicate_course_record_errors.Visible = false;
            rpt_duplicate_course_record_errors.Visible = false;

            // birthdate errors
            System.Data.DataTable BDAY_Errors_tbl = new System.Data.DataTable();
            BDAY_Errors_tbl = arr_dt_summary_arr[1].Clone();

            lbl_birth_date_errors.Visible = false;
            rpt_birth_date_errors.Visible = false;




            // start search for errors
            System.Data.DataTable return_tbl = new System.Data.DataTable();

            // The filters match the export query. It adds StudentID for messages and duplicate
            // checks, and TermCodeDesc from Static_Terms as TermName through a LEFT JOIN. Rows are
            // ordered by course and section, but every list is sorted by its text again before
            // display.
            return_tbl = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.LastName, s.FirstName, s.MiddleName, s.SuffixName, s.Grade AS GradeLevel, s.Gender, s.StudentID, DATE_FORMAT(s.DateOfBirth, '%Y-%m-%d') AS BirthDate " +
            
            " , scro.MarssAlternateID AS StateID, c.CourseNum, c.UserCourseID, c.CourseName, cs.SectionID, cs.TermCode, cs.Period, tn.TermCodeDesc AS TermName, rm.Site, c.AcademicYear, c.Calendar, c.RecordType, c.Weight, c.CourseTermType, c.GradCreditVal, c.CollegeCreditEarned, c.CollegeCode, c.CollegeCourseCode, c.LongCourseName, c.ScedCode, c.CourseLevel, gs.IsSubTerm1Gr, gs.IsSubTerm3Gr, gs.IsTermGrade, gs.IsYearSem1Gr, gs.Divisor " + " , FORMAT(c.Weight/Divisor,3) AS CourseWeight " + " , sg.YearGrade, sg.Qtr1Grade, sg.Qtr2Grade, sg.Qtr3Grade, sg.Qtr4Grade, sg.Sem1Grade, sg.Sem2Grade, sg.Tri1Grade, sg.Tri2Grade, sg.Tri3Grade, sg.Hex1Grade, sg.Hex2Grade, sg.Hex3Grade, sg.Hex4Grade, sg.Hex5Grade, sg.Hex6Grade, sg.SummerGrade, cs.IsMarkingIndicator, tch.FileFolder AS TeacherFileFolder " + " FROM " + ScheduleGrades_tablename + " sg " + " JOIN " + Students_tablename + " s ON sg.StuRefNum = s.StuRefNum " + 
            
            " JOIN " + StuContactRefOther_tablename + @" scro ON s.StuRefNum = scro.StuRefNum " + 
            " JOIN " + CourseSections_tablename + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " + " JOIN " + Courses_tablename + " c ON cs.CourseNum = c.CourseNum " + " JOIN " + static_gradingschemes_tablename + " gs ON c.GradingSchemeID = gs.GradingSchemeID " + " LEFT JOIN " + Rooms_tablename + " rm ON cs.Room = rm.RoomNumber " + " LEFT JOIN " + Teachers_tablename + " tch ON cs.Teacher = tch.TeacherNumber " + " LEFT JOIN " + term_codes + " tn ON cs.TermCode = tn.TermCode " + " WHERE" + " s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 AND cs.Period IS NOT NULL AND cs.Period <> 255 AND cs.TermCode IN (" + "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35) " + " AND c.ScedCode <> '' AND c.ScedCode <> ' ' AND c.ScedCode IS NOT NULL " + " AND s.IsIncludeInMCCC = 1 " + " AND s.Grade <> 98" + " ORDER BY c.CourseNum, cs.SectionID;");

            System.Data.DataTable GradeValues_return_tbl = new System.Data.DataTable();

            GradeValues_return_tbl = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber AS GradeNumber " + ", Name as GradeName " + ", StateReportingGrade " + ", IsCredit " + " FROM " + GradeValues_tablename + ";");

            // place the grade data inside int[]
            int SYR = 3;
            bool IsMarkingIndicator = true;
            string LastName = "";
            string FirstName = "";
            string MiddleName = "";
            string SuffixName = "";
            string StateStudentId = "";
            string LocalStudentId = "";
            string MsgStr = "";

            bool gradeGetsCredit = false;

            // The per-row checks (state ID, duplicate record, birth date) run once for each query
            // row. The per-entry checks (site, file folder, grade mark, state score) run once for
            // each grade entry inside the inner loop.
            for (int i = 0; i < return_tbl.Rows.Count; i++)
            {
                int[] cgpa_num_int = new int[6];
                int[] ptr_terms_arr = new int[6];

                int course_term_type_int = (return_tbl.Rows[i]["CourseTermType"].ToString() == "") ? 0 : Convert.ToInt32(return_tbl.Rows[i]["CourseTermType"]);
                int course_term_type_val = (return_tbl.Rows[i]["TermCode"].ToString() == "") ? 0 : Convert.ToInt32(return_tbl.Rows[i]["TermCode"]);

                bool val_year_sem1_grade = (return_tbl.Rows[i]["IsYearSem1Gr"].ToString() == "") ? false : Convert.ToBoolean(return_tbl.Rows[i]["IsYearSem1Gr"]);
                bool val_term_grade = (return_tbl.Rows[i]["IsTermGrade"].ToString() == "") ? false : Convert.ToBoolean(return_tbl.Rows[i]["IsTermGrade"]);
                bool val_sub_term_1_grade = (return_tbl.Rows[i]["IsSubTerm1Gr"].ToString() == "") ? false : Convert.ToBoolean(return_tbl.Rows[i]["IsSubTerm1Gr"]);
                bool val_sub_term_3_grade = (return_tbl.Rows[i]["IsSubTerm3Gr"].ToString() == "") ? false : Convert.ToBoolean(return_tbl.Rows[i]["IsSubTerm3Gr"]);
                
                // MsgStr first holds the two-digit grade level and is then extended into the
                // identifying text. For example, grade 9 gives "Grade: 09 Student: " followed by
                // the last name, a comma, the first and middle names, and "Student#: " with the
                // local student ID.
                MsgStr = return_tbl.Rows[i]["GradeLevel"].ToString().PadLeft(2, '0');
                string BirthDate = return_tbl.Rows[i]["BirthDate"].ToString();

                IsMarkingIndicator = Convert.ToBoolean(return_tbl.Rows[i]["IsMarkingIndicator"]);

                // Names are cleaned as in the export, so an apostrophe appears in the messages as
                // the &apos; entity text.
                LastName = MassageStringForPermittedCharactersOnly((return_tbl.Rows[i]["LastName"].ToString()), k_alpha_dash_apostrophe);
                FirstName = MassageStringForPermittedCharactersOnly((return_tbl.Rows[i]["FirstName"].ToString()), k_alpha_dash_apostrophe);
                MiddleName = MassageStringForPermittedCharactersOnly((return_tbl.Rows[i]["MiddleName"].ToString()), k_alpha_dash_apostrophe);

                LocalStudentId = return_tbl.Rows[i]["StudentID"].ToString();

                // create the string for having student's name in the message to identify
                MsgStr = "Grade: " + MsgStr + " Student: " + LastName + ", " + FirstName + " " + MiddleName + " " + SuffixName + " Student#: " + LocalStudentId;

                StateStudentId = return_tbl.Rows[i]["StateID"].ToString().Trim();
                StateStudentId = StateStudentId.PadLeft(13, '0');

                // In messages, SubjCodeNum is the course name and TermCode is the term
                // description, not codes. SubjUserCodeNum follows the export's year rule for the
                // subject code.
                string SubjCodeNum = return_tbl.Rows[i]["CourseName"].ToString();
                string TermCode = return_tbl.Rows[i]["TermName"].ToString();

                string SubjUserCodeNum = "";
                if (year_int < 2021)
                {
                    SubjUserCodeNum = return_tbl.Rows[i]["CourseNum"].ToString();
                }
                else
                {
                    SubjUserCodeNum = return_tbl.Rows[i]["UserCourseID"].ToString();
                }

                // Padded to two digits, so 3 gives "03", for the duplicate message.
                string SectionID = return_tbl.Rows[i]["SectionID"].ToString().PadLeft(2, '0');

                // Flags a state ID that padded to all zeros, which includes a missing ID, and any
                // ID longer than 13 characters, since padding never leaves one shorter. Only one
                // message is kept per student. When an existing message already contains this
                // MsgStr, the row is skipped, and StateID_Errors does not grow.
                if (StateStudentId == "0000000000000" || StateStudentId.Length != 13)
                {
                    bool xml_replaced_already = false;
                    foreach (System.Data.DataRow arr_row_X in StateID_Errors_tbl.Rows)
                    {
                        if (arr_row_X["ERROR"].ToString().Contains(MsgStr))
                        {
                            xml_replaced_already = true;
                            break;
                        }
                    }

                    if (!xml_replaced_already)
                    {
                        lbl_state_id_errors.Text = "State ID Errors";
                        
                        System.Data.DataRow arr_row = StateID_Errors_tbl.NewRow();
                        arr_row["ERROR"] = MsgStr + " - invalid State ID ";

                        StateID_Errors_tbl.Rows.Add(arr_row);

                        StateID_Errors++;
                    }
                }

                // Every row of a duplicated group reports itself, so two matching rows give two
                // messages and add 2 to CourseID_Errors.
                if (IsDuplicate(return_tbl.Rows[i], return_tbl))
                {
                    lbl_duplicate_course_record_errors.Text = "Duplicate Course Record Errors";
                    System.Data.DataRow arr_row = CourseID_Errors_tbl.NewRow();
                    arr_row["ERROR"] = LastName + "," + FirstName + "  " + SubjUserCodeNum + "   Course " + SubjCodeNum + "  " + TermCode + "  SectionID:" + SectionID + " -  duplicate course records - MCCC wants these merged ";

                    CourseID_Errors_tbl.Rows.Add(arr_row);

                    CourseID_Errors++;
                }

                // check "birthday"
                if (BirthDate.Trim() == "")
                {
                    // A null DateOfBirth makes DATE_FORMAT return null, which reads here as an
                    // empty string. Messages are not merged, so a student enrolled in several
                    // sections gets one message per row.
                    lbl_birth_date_errors.Text = "Student Birth Date Errors";
                    System.Data.DataRow arr_row = BDAY_Errors_tbl.NewRow();
                    arr_row["ERROR"] = LastName + "," + FirstName + "  Grade:" + return_tbl.Rows[i]["GradeLevel"].ToString().PadLeft(2, '0') + " - birth date not assigned ";

                    BDAY_Errors_tbl.Rows.Add(arr_row);

                    BDay_Errors++;
                }

                DorneNia.Grades.GetCumGPACourse(SYR, course_term_type_int, course_term_type_val, val_year_sem1_grade, val_term_grade, val_sub_term_1_grade, val_sub_term_3_grade, ref cgpa_num_int, ref ptr_terms_arr);

                // Uses the same entry expansion as the export. The grade name and state score are
                // looked up for each entry and checked below.
                for (int num_of_grades = 0; num_of_grades < cgpa_num_int[0]; num_of_grades++)
                {
                    int grade_glob_int = GetGradeNumber(cgpa_num_int[num_of_grades + 1], return_tbl.Rows[i]);
                    string grade_glob_str = GetGradeName(GradeValues_return_tbl, grade_glob_int, out gradeGetsCredit);
                    string state_glob_str = GetStateStandardScore(GradeValues_return_tbl, grade_glob_int);

                    int gradeTerm = ptr_terms_arr[num_of_grades + 1];

                    int AcademicTermNumber = GetMCCCTermNumber(gradeTerm);
                    string AcademicTermType = GetMCCCTermType(gradeTerm);

                    string RecordType = return_tbl.Rows[i]["RecordType"].ToString();

                    string TeacherFileFolder = return_tbl.Rows[i]["TeacherFileFolder"].ToString();
                    // Padded as in the export, so a null site from the LEFT JOIN becomes "000" and
                    // is reported below.
                    string Site = return_tbl.Rows[i]["Site"].ToString().PadLeft(3, '0');

                    // 20150417 schema 3 begins
                    string desc_str = "";

                    // desc_str names the course, section and term, for example "#045 Section:03
                    // Term:S2" for course 45, section 3 and term code 3 (SemesterTwo). It is the
                    // key that limits site and file-folder messages to one per section and term.
                    if (year_int < 2021)
                    {
                        desc_str = "#" + return_tbl.Rows[i]["CourseNum"].ToString().PadLeft(3, '0') + " Section:" + return_tbl.Rows[i]["SectionID"].ToString().PadLeft(2, '0') + " Term:" + AcademicTermType + AcademicTermNumber.ToString();
                    }
                    else
                    {
                        desc_str = "#" + return_tbl.Rows[i]["UserCourseID"].ToString().PadLeft(3, '0') + " Section:" + return_tbl.Rows[i]["SectionID"].ToString().PadLeft(2, '0') + " Term:" + AcademicTermType + AcademicTermNumber.ToString();
                    }

                    // A section with no room, or a room with no site, pads to "000". A message is
                    // added only when no existing site message already contains this desc_str.
                    if (Site == "000")
                    {
                        bool xml_replaced_already = false;
                        foreach (System.Data.DataRow arr_row_X in Sites_Number_tbl.Rows)
                        {
                            if (arr_row_X["ERROR"].ToString().Contains(desc_str))
                            {
                                xml_replaced_already = true;
                                break;
                            }
                        }

                        if (!xml_replaced_already)
                        {
                            lbl_site_number_errors.Text = "Room Site Number Errors";
                            System.Data.DataRow arr_row = Sites_Number_tbl.NewRow();
                            arr_row["ERROR"] = desc_str + " " + return_tbl.Rows[i]["CourseName"].ToString() + " - invalid site number ";

                            Sites_Number_tbl.Rows.Add(arr_row);

                            Site_Errors++;
                        }
                    }

                    // A file folder is accepted when its raw text is 6 or 7 characters long; its
                    // content is not checked here. Direct-pay records (type "4") are exempt,
                    // matching the export, which writes no FileFolderNumber for them.
                    if ((TeacherFileFolder.Length != 6 && TeacherFileFolder.Length != 7) && RecordType != "4")
                    {
                        bool xml_replaced_already = false;
                        foreach (System.Data.DataRow arr_row_X in File_Folder_Errors_tbl.Rows)
                        {
                            xml_replaced_already = false;

                            if (arr_row_X["ERROR"].ToString().Contains(desc_str))
                            {
                                xml_replaced_already = true;
                                break;
                            }
                        }

                        if (!xml_replaced_already)
                        {
                            lbl_file_folder_errors.Text = "Teacher File Folder Number Errors";
                            System.Data.DataRow arr_row = File_Folder_Errors_tbl.NewRow();
                            arr_row["ERROR"] = desc_str + " " + return_tbl.Rows[i]["CourseName"].ToString() + " - invalid teacher file folder number ";
                            File_Folder_Errors_tbl.Rows.Add(arr_row);

                            FileFolder_Errors++;
                        }
                    }

                    // Mark checks apply only to sections that take marks and are not direct pay.
                    // The grade name is cleaned as for schemas 2 and 3. An empty name, which
                    // includes a numeric grade missing from the grade-values table, is reported
                    // for every entry under any schema.
                    if (IsMarkingIndicator && RecordType != "4")
                    {
                        grade_glob_str = MassageStringForPermittedCharactersOnly(grade_glob_str, k_xml_permitted);
                        grade_glob_str.Trim();

                        if (grade_glob_str == "")
                        {
                            lbl_grade_name_errors.Text = "Grade/Mark Errors";
                            System.Data.DataRow arr_row = Grade_Name_Errors_tbl.NewRow();
                            arr_row["ERROR"] = MsgStr + "  Course:" + desc_str + " " + return_tbl.Rows[i]["CourseName"].ToString() + " - invalid grade assigned";
                            Grade_Name_Errors_tbl.Rows.Add(arr_row);

                            GradeName_Errors++;
                        }

                        // The state score is checked only for schemas other than 2 and 3, and only
                        // when the numeric grade is not 0. A grade of 0 never produces a
                        // state-score message, though its name may still be reported above.
                        if (ed_xml_SchemaVersion != "2" && ed_xml_SchemaVersion != "3" && grade_glob_int != 0 && state_glob_str == "")
                        {
                            lbl_state_grade_name_errors.Text = "State Standard Score Errors";
                            System.Data.DataRow arr_row = State_Grade_Name_Errors_tbl.NewRow();
                            arr_row["ERROR"] = MsgStr + "  Course:" + desc_str + " " + return_tbl.Rows[i]["CourseName"].ToString() + " - invalid State Standard Score";
                            State_Grade_Name_Errors_tbl.Rows.Add(arr_row);

                            StateGradeName_Errors++;
                        }
                    }
                }
            }

            // The summary title shows the session year and the next one; for example, 2010 gives
            // "2010-2011".
            int current_in_year = year_int + 1;

            System.Data.DataRow local_row = Summary_status_tbl.NewRow();
            local_row["ERROR"] = "Summary for School Year " + year_int.ToString() + "-" + current_in_year.ToString();
            Summary_status_tbl.Rows.Add(local_row);

            local_row = Summary_status_tbl.NewRow();
            local_row["ERROR"] = "Schema: V" + ed_xml_SchemaVersion;
            Summary_status_tbl.Rows.Add(local_row);

            local_row = Summary_status_tbl.NewRow();
            local_row["ERROR"] = "Course Sections with File Folder Number Errors: " + FileFolder_Errors.ToString();
            Summary_status_tbl.Rows.Add(local_row);

            local_row = Summary_status_tbl.NewRow();
            local_row["ERROR"] = "Course Sections with Site Number Errors: " + Site_Errors.ToString();
            Summary_status_tbl.Rows.Add(local_row);
            
            local_row = Summary_status_tbl.NewRow();
            local_row["ERROR"] = "Student Course Section Records with invalid State Standard Scores: " + StateGradeName_Errors.ToString();
            Summary_status_tbl.Rows.Add(local_row);

            // schema 3 & 2
            if (ed_xml_SchemaVersion != "3" && ed_xml_SchemaVersion != "2")
            {
                // Under schemas 2 and 3 this count is left out of the summary. The grade-mark list
                // below is still shown whenever it has entries.
                local_row = Summary_status_tbl.NewRow();
                local_row["ERROR"] = "Student Course Section Records with Grade/Mark Errors: " + GradeName_Errors.ToString();
                Summary_status_tbl.Rows.Add(local_row);
            }

            local_row = Summary_status_tbl.NewRow();
            local_row["ERROR"] = "Student Course Section Records with State ID Errors: " + StateID_Errors.ToString();
            Summary_status_tbl.Rows.Add(local_row);

            local_row = Summary_status_tbl.NewRow();
            local_row["ERROR"] = "Student Course Section Records with birth date Errors: " + BDay_Errors.ToString();
            Summary_status_tbl.Rows.Add(local_row);
            
            local_row = Summary_status_tbl.NewRow();
            local_row["ERROR"] = "Duplicate Course Record Errors: " + CourseID_Errors.ToString();
            Summary_status_tbl.Rows.Add(local_row);

            // now populate the rpt's
            rpt_summary.DataSource = Summary_status_tbl;
            // The summary is bound every time, even when every count is zero.
            rpt_summary.DataBind();

            // Each list is copied through a DataView into a new table, and that table's default
            // view is sorted on ERROR. Binding a DataTable goes through its default view, so the
            // messages appear in alphabetical order. The label and repeater show only when the
            // counter is above zero.
            Sites_Number_tbl = new System.Data.DataView(Sites_Number_tbl).ToTable();
            Sites_Number_tbl.DefaultView.Sort = "ERROR";
            lbl_site_number_errors.Visible = (Site_Errors > 0) ? true : false;
            rpt_site_number_errors.Visible = (Site_Errors > 0) ? true : false;
            if (Site_Errors > 0)
            {
                rpt_site_number_errors.DataSource = Sites_Number_tbl;
                rpt_site_number_errors.DataBind();

                btn_print_errors.Enabled = true;
            }

            File_Folder_Errors_tbl = new System.Data.DataView(File_Folder_Errors_tbl).ToTable();
            File_Folder_Errors_tbl.DefaultView.Sort = "ERROR";
            lbl_file_folder_errors.Visible = (FileFolder_Errors > 0) ? true : false;
            rpt_file_folder_errors.Visible = (FileFolder_Errors > 0) ? true : false;
            if (FileFolder_Errors > 0)
            {
                rpt_file_folder_errors.DataSource = File_Folder_Errors_tbl;
                rpt_file_folder_errors.DataBind();

                btn_print_errors.Enabled = true;
            }

            State_Grade_Name_Errors_tbl = new System.Data.DataView(State_Grade_Name_Errors_tbl).ToTable();
            State_Grade_Name_Errors_tbl.DefaultView.Sort = "ERROR";
            lbl_state_grade_name_errors.Visible = (StateGradeName_Errors > 0) ? true : false;
            rpt_state_grade_name_errors.Visible = (StateGradeName_Errors > 0) ? true : false;
            if (StateGradeName_Errors > 0)
            {
                rpt_state_grade_name_errors.DataSource = State_Grade_Name_Errors_tbl;
                rpt_state_grade_name_errors.DataBind();

                btn_print_errors.Enabled = true;
            }

            Grade_Name_Errors_tbl = new System.Data.DataView(Grade_Name_Errors_tbl).ToTable();
            Grade_Name_Errors_tbl.DefaultView.Sort = "ERROR";
            lbl_grade_name_errors.Visible = (GradeName_Errors > 0) ? true : false;
            rpt_grade_name_errors.Visible = (GradeName_Errors > 0) ? true : false;
            if (GradeName_Errors > 0)
            {
                rpt_grade_name_errors.DataSource = Grade_Name_Errors_tbl;
                rpt_grade_name_errors.DataBind();

                btn_print_errors.Enabled = true;
            }

            StateID_Errors_tbl = new System.Data.DataView(StateID_Errors_tbl).ToTable();
            StateID_Errors_tbl.DefaultView.Sort = "ERROR";
            lbl_state_id_errors.Visible = (StateID_Errors > 0) ? true : false;
            rpt_state_id_errors.Visible = (StateID_Errors > 0) ? true : false;
            if (StateID_Errors > 0)
            {
                rpt_state_id_errors.DataSource = StateID_Errors_tbl;
                rpt_state_id_errors.DataBind();

                btn_print_errors.Enabled = true;
            }

            CourseID_Errors_tbl = new System.Data.DataView(CourseID_Errors_tbl).ToTable();
            CourseID_Errors_tbl.DefaultView.Sort = "ERROR";
            lbl_duplicate_course_record_errors.Visible = (CourseID_Errors > 0) ? true : false;
            rpt_duplicate_course_record_errors.Visible = (CourseID_Errors > 0) ? true : false;
            if (CourseID_Errors > 0)
            {
                rpt_duplicate_course_record_errors.DataSource = CourseID_Errors_tbl;
                rpt_duplicate_course_record_errors.DataBind();

                btn_print_errors.Enabled = true;
            }

            BDAY_Errors_tbl = new System.Data.DataView(BDAY_Errors_tbl).ToTable();
            BDAY_Errors_tbl.DefaultView.Sort = "ERROR";
            lbl_birth_date_errors.Visible = (BDay_Errors > 0) ? true : false;
            rpt_birth_date_errors.Visible = (BDay_Errors > 0) ? true : false;
            if (BDay_Errors > 0)
            {
                rpt_birth_date_errors.DataSource = BDAY_Errors_tbl;
                rpt_birth_date_errors.DataBind();

                btn_print_errors.Enabled = true;
            }

            // Requests a refresh of the summary update panel, so the rebuilt lists reach the page
            // on an asynchronous postback.
            update_panel_summary.Update();
        }

        /// <summary>
        /// Reports whether another row in dt has the same key as r. The key is CourseNum, StudentID
        /// and SectionID for every record type, plus TermCode for types "1" and "4". Select also
        /// returns r itself, so more than one match means a duplicate. For example, course "A-1",
        /// student "0000042", section 3 and term 4 build "CourseNum='A-1' AND StudentID=0000042 AND
        /// SectionID=3 AND TermCode=4".
        /// </summary>
        protected bool IsDuplicate(System.Data.DataRow r, System.Data.DataTable dt)
        {
            string TempStr = "";

            //Check to see if this is a duplicate line if so need to give a warning
            string CourseNum = r["CourseNum"].ToString(); //e.g. "9-9453"
            string SectionID = r["SectionID"].ToString(); //e.g. "10" - default from the drop down
            string StudentID = r["StudentID"].ToString(); //e.g. "0000011"
            // A null TermCode reads as "" and becomes 0 in the filter.
            int TermCode = (r["TermCode"].ToString() == "") ? 0 : Convert.ToInt32(r["TermCode"]);

            switch (r["RecordType"].ToString())
            {
                case "1":  //ScheduledStudentRecord
                    TempStr = "CourseNum='" + CourseNum + "' AND StudentID=" + StudentID + " AND SectionID=" + SectionID + " AND TermCode=" + TermCode.ToString();
                    break;
                case "2":  //Project Student Record
                    TempStr = "CourseNum='" + CourseNum + "' AND StudentID=" + StudentID + " AND SectionID=" + SectionID;
                    break;
                case "3":   //Independent Study Student Record
                    TempStr = "CourseNum='" + CourseNum + "' AND StudentID=" + StudentID + " AND SectionID=" + SectionID;
                    break;
                case "4":  //Direct Pay Student Record
                    TempStr = "CourseNum='" + CourseNum + "' AND StudentID=" + StudentID + " AND SectionID=" + SectionID + " AND TermCode=" + TermCode.ToString();
                    break;
            }


            if (dt.Select(TempStr).Length > 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
              
        /// <summary>
        /// Looks up a course-level code in the static course-level table. When a row exists and the
        /// code is not 0, course_levels receives the short description and the method returns
        /// NumberOfLevels. Otherwise course_levels is "" and the method returns 0. The query runs
        /// even when the code is 0.
        /// </summary>
        protected int GetNumOfCourseLevelsFromCode(short in_code_level, out string course_levels)
        {
            string static_powerschool_CourseLevelCodes_tablename = "static_CourseLevelCodes_MN";

            string course_level_sql = "SELECT NumberOfLevels " + ", CourseLevelShortDescription " + " FROM " + static_powerschool_CourseLevelCodes_tablename + " WHERE CodeNumber = " + in_code_level.ToString() + ";";

            System.Data.DataTable course_level_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(course_level_sql);

            course_levels = "";
            if (course_level_dt.Rows.Count > 0 && in_code_level != 0)
            {
                course_levels = course_level_dt.Rows[0]["CourseLevelShortDescription"].ToString();

                return Convert.ToInt16(course_level_dt.Rows[0]["NumberOfLevels"]);
            }
            else
            {
                return 0;
            }
        }
        //convert ptr_term_arr's index-value to a whole-number grade value
        protected int GetGradeNumber(int gradeTerms, System.Data.DataRow r)
        {
            // Maps an entry code from GetCumGPACourse to the numeric grade in the matching
            // ScheduleGrades column of the row; for example, 101 reads Sem2Grade and 116 reads
            // YearGrade. Codes without a case, such as 115, give 0. The chosen column must hold a
            // number, because Convert.ToInt32 does not accept a database null.
            int gradeNumber = 0;

            switch (gradeTerms)
            {
                case 100:
                    gradeNumber = Convert.ToInt32(r["Sem1Grade"]);
                    break;
                case 101:
                    gradeNumber = Convert.ToInt32(r["Sem2Grade"]);
                    break;
                case 102:
                    gradeNumber = Convert.ToInt32(r["Qtr1Grade"]);
                    break;
                case 103:
                    gradeNumber = Convert.ToInt32(r["Qtr2Grade"]);
                    break;
                case 104:
                    gradeNumber = Convert.ToInt32(r["Qtr3Grade"]);
                    break;
                case 105:
                    gradeNumber = Convert.ToInt32(r["Qtr4Grade"]);
                    break;
                case 106:
                    gradeNumber = Convert.ToInt32(r["Tri1Grade"]);
                    break;
                case 107:
                    gradeNumber = Convert.ToInt32(r["Tri2Grade"]);
                    break;
                case 108:
                    gradeNumber = Convert.ToInt32(r["Tri3Grade"]);
                    break;
                case 109:
                    gradeNumber = Convert.ToInt32(r["Hex1Grade"]);
                    break;
                case 110:
                    gradeNumber = Convert.ToInt32(r["Hex2Grade"]);
                    break;
                case 111:
                    gradeNumber = Convert.ToInt32(r["Hex3Grade"]);
                    break;
                case 112:
                    gradeNumber = Convert.ToInt32(r["Hex4Grade"]);
                    break;
                case 113:
                    gradeNumber = Convert.ToInt32(r["Hex5Grade"]);
                    break;
                case 114:
                    gradeNumber = Convert.ToInt32(r["Hex6Grade"]);
                    break;
                case 116:
                    gradeNumber = Convert.ToInt32(r["YearGrade"]);
                    break;
                case 117:
                    gradeNumber = Convert.ToInt32(r["SummerGrade"]);
                    break;
                default:
                    gradeNumber = 0;
                    break;
            }
            return gradeNumber;
        }

        // look up the grade name in the grade values table
        protected string GetGradeName(System.Data.DataTable dt_gradeNames, int gradeNumber, out bool GradeGetsCredit)
        {
            // Sets the out flag to false first, so every path assigns it.
            string gradeName = "";
            GradeGetsCredit = false;

            // Takes the first grade-values row whose GradeNumber equals the given number. Its
            // GradeName is returned and its IsCredit sets GradeGetsCredit. With no match, the
            // method returns "" and the flag stays false.
            System.Data.DataRow[] dr = dt_gradeNames.Select("GradeNumber = "+gradeNumber);
            if (dr.Length > 0)
            {
                gradeName = dr[0]["GradeName"].ToString();
                GradeGetsCredit = Convert.ToBoolean(dr[0]["IsCredit"]);
            }
            return gradeName;
        }
              
        // look up the state reporting grade in the grade values table
        protected string GetStateStandardScore(System.Data.DataTable dt_gradeNames, int gradeNumber)
        {
            // The same lookup as GetGradeName, returning StateReportingGrade. The result is ""
            // when no row matches or when that column is null.
            string gradeName = "";

            System.Data.DataRow[] dr = dt_gradeNames.Select("GradeNumber = " + gradeNumber);
            if (dr.Length > 0)
            {
                gradeName = dr[0]["StateReportingGrade"].ToString();
            }
            return gradeName;
        }

        // Academic Term Number - Required If AcademicTermType = Q || AcademicTermType = S || AcademicTermType = T || AcademicTermType = H
        //      Term/Semester/Quarter/Trimester/Age of Grading Term for the student work
        // 1 = First
        // 2 = Second
        // 3 = Third
        // 4 = Fourth
        // 5 = Fifth
        // 6 = Sixth
        protected int GetMCCCTermNumber(int grading_term)
        {
            // Converts a term code to its position within its term type; for example, 9 (TriTwo)
            // gives 2 and 15 (HexFive) gives 5. Year and Summer codes give 1. Unlisted codes, such
            // as 17, give 0, because there is no default case.
            int return_int = 0;

            //              1   = Year
            //              2   = SemesterOne
            //              3   = SemesterTwo
            //              8   = TriOne
            //              9   = TriTwo
            //              10  = TriThree
            //              4   = QuarterOne
            //              5   = QuarterTwo
            //              6   = QuarterThree
            //              7   = QuarterFour
            //              11  = HexOne
            //              12  = HexTwo
            //              13  = HexThree
            //              14  = HexFour
            //              15  = HexFive
            //              16  = HexSix
            //              35  = Summer
            
            switch (grading_term)
            {

                case 0:
                    return_int = 0;
                    break;

                case 1:
                case 2:
                case 4:
                case 8:
                case 11:
                case 35:
                    return_int = 1;
                    break;

                case 3:
                case 5:
                case 9:
                case 12:
                    return_int = 2;
                    break;

                case 6:
                case 10:
                case 13:
                    return_int = 3;
                    break;

                case 7:
                case 14:
                    return_int = 4;
                    break;

                case 15:
                    return_int = 5;
                    break;

                case 16:
                    return_int = 6;
                    break;
            }
            
            return return_int;
        }

        /// <summary>
        /// Converts a term code to the type text used in the Term element and SectionCode. The
        /// results are "Y" for year, "S" for semester, "T" for trimester, "Q" for quarter, "H" for
        /// hex and "SU" for summer, and "OT" for 0 or any unlisted code such as 17. Combined with
        /// GetMCCCTermNumber, code 13 gives "H" and 3, written as "H3" in a section code.
        /// </summary>
        protected string GetMCCCTermType(int grading_term)
        {
            // Sem1 = 2 Sem2 = 3 Qtr1-4 = 4-7 Tri1-3 = 8-10 Hex1-6 = 11-16 Sum = 35
            string return_str = "";

            //              1   = Year
            //              2   = SemesterOne
            //              3   = SemesterTwo
            //              8   = TriOne
            //              9   = TriTwo
            //              10  = TriThree
            //              4   = QuarterOne
            //              5   = QuarterTwo
            //              6   = QuarterThree
            //              7   = QuarterFour
            //              11  = HexOne
            //              12  = HexTwo
            //              13  = HexThree
            //              14  = HexFour
            //              15  = HexFive
            //              16  = HexSix
            //              35  = Summer

            switch (grading_term)
            {
                case 0:
                    return_str = "OT";
                    break;

                case 1:
                    return_str = "Y";
                    break;

                case 2:
                case 3:
                    return_str = "S";
                    break;

                case 8:
                case 9:
                case 10:
                    return_str = "T";
                    break;

                case 4:
                case 5:
                case 6:
                case 7:
                    return_str = "Q";
                    break;

                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                    return_str = "H";
                    break;

                case 35:
                    return_str = "SU";
                    break;

                default:
                    return_str = "OT";
                    break;
            }

            return return_str;
        }

        /// <summary>
        /// Builds the two empty tables that Check_Errors starts from: one with a single string
        /// column "ERROR", and a clone of it. The clone goes to index 0 and is used directly as the
        /// summary. The original goes to index 1 and is only cloned by the caller, so none of the
        /// error lists shares rows with another.
        /// </summary>
        protected System.Data.DataTable[] loadDT_summary()
        {
            // set up the local data tables
            System.Data.DataTable Summary_status_tbl = new System.Data.DataTable();
            System.Data.DataTable Summary_status_ret_tbl = new System.Data.DataTable();

            System.Data.DataTable[] arr_dt_summary_arr = new System.Data.DataTable[2];

            // local
            System.Data.DataColumn Summary_status_col = new System.Data.DataColumn();

            // Summary_status_tbl
            Summary_status_col = new System.Data.DataColumn();
            Summary_status_col.DataType = System.Type.GetType("System.String");
            Summary_status_col.ColumnName = "ERROR";
            Summary_status_tbl.Columns.Add(Summary_status_col);

            Summary_status_ret_tbl = Summary_status_tbl.Clone();
            arr_dt_summary_arr[0] = Summary_status_ret_tbl;

            arr_dt_summary_arr[1] = Summary_status_tbl;
            
            // return the arrays
            return arr_dt_summary_arr;
        }
    }
