/*
 * Builds a comma-separated export of course sections, courses and their teachers for the students
 * of the current database building who are flagged for state reporting, after the user picks a
 * term type and then a term. Page_Load shows the district-only panel, binds the term type dropdown
 * through ManageSelect and then shows the matching radio list through ManageTerms, which runs
 * again whenever the dropdown changes. The export button reads a stored sequence number, builds
 * the output table in createStuTable from one grouped query plus term matching done by the
 * DorneNia.Grades helpers, quotes it with wrapQuotes and only then advances the sequence. The
 * finished table and file name reach the shared export routine through Session keys. Each output
 * row starts with a two-character record type: 01 file header, 02 term header, 03 section, 04
 * course, 05 teacher and 06 end marker.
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
using System.Runtime.InteropServices;
using System.Net.Mail;
using System.Collections.Generic;
using RalvoBex.MN.Sdk;
using ZENRETIXSecurity;
using TelmeLio;
using ZENRETIXStuEnrollWithdrawl;
using ZENRETIXHardCodedLabels;
using ProgressReportingAspUserControl;
using GradeBookWinformControl;
using AjaxControlToolkit;
using WebHelpDeskAspControl;
using System.Web.Configuration;
using AccessItemsAspControl;
using WarehouseLib;
using WarehouseItems;

public partial class WI_CWCS_WCL_course_teacher_file : System.Web.UI.Page
{
    /// <summary>
    /// The two panels are shown one at a time: Page_Load shows pnl_notindistrict and hides
    /// pnl_indistrict when the session is not logged into a district, and does the reverse
    /// otherwise.
    /// </summary>
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;

    
    /// <summary>
    /// ManageSelect and ManageTerms refresh this panel explicitly, so the dropdown and radio lists
    /// redraw after an asynchronous postback.
    /// </summary>
    protected UpdatePanel update_panel_search;
    /// <summary>
    /// Its value chooses which of the four radio lists is visible and which one getGpaTermType
    /// reads; the values handled are 4, 2, 8 and 11.
    /// </summary>
    protected DropDownList ddl_term_types;
    protected RadioButtonList rbl_Quarters;
    protected RadioButtonList rbl_Semesters;
    protected RadioButtonList rbl_Trimesters;
    protected RadioButtonList rbl_Weeks;
    protected Button btn_export;
    /// <summary>
    /// Page_Load replaces this with an MM-dd-yyyy HH:mm:ss string that has two-space gaps; the
    /// trailing CST is literal text and does not come from the server time zone.
    /// </summary>
    private string todays_date = String.Format("{0:u}", DateTime.Now);
    /// <summary>
    /// This is captured once, when the page object is created, so every use of dt within one
    /// request sees the same instant.
    /// </summary>
    private DateTime dt = DateTime.Now;
    /// <summary>
    /// Page fields are not kept between requests, so Page_Load refills this on every load,
    /// postbacks included; createStuTable filters students by it in both of its queries.
    /// </summary>
    short dbBldgNum;

    protected void Page_Load(object sender, EventArgs e)
    {

        // Registering these controls makes them cause a full postback even inside the UpdatePanel.
        // The export button needs this because its response is a file rather than a partial page
        // update.
        ScriptManager sm = ScriptManager.GetCurrent(this.Page);
        sm.RegisterPostBackControl(rbl_Quarters);
        sm.RegisterPostBackControl(rbl_Semesters);
        sm.RegisterPostBackControl(rbl_Trimesters);
        sm.RegisterPostBackControl(rbl_Weeks);
        sm.RegisterPostBackControl(ddl_term_types);
        sm.RegisterPostBackControl(btn_export);
        
        string thetime = dt.ToString("tt").ToLower();

        this.todays_date = String.Format("{0:MM'-'dd'-'yyyy  HH':'mm':'ss'  CST'}", dt);

        // lic_Number is parsed with Convert.ToInt16, so a building number that is not numeric, or
        // is outside the short range, throws here before anything else runs.
        string currbuildingnum = ZENRETIXSecurity.Lic_Specs.CurrentBuildingSpecs().lic_Number;
        this.dbBldgNum = Convert.ToInt16(currbuildingnum);

        // Setup runs only on the first request. Later postbacks skip the rebind, because DataBind
        // would replace the dropdown items and lose the user's term type selection.
        if (!Page.IsPostBack)
        {

            // Outside a district the page shows only the not-in-district panel and returns before
            // the dropdown is bound, so none of the term controls get filled.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                this.pnl_notindistrict.Visible = true;
                this.pnl_indistrict.Visible = false;                
                return;
            }

            this.pnl_notindistrict.Visible = false;
            this.pnl_indistrict.Visible = true;

            // ManageSelect must run first, because ManageTerms reads ddl_term_types.SelectedItem,
            // and that has nothing to read until the dropdown is bound.
            ManageSelect();
            this.ManageTerms();
        }

    }

    //------------------------------- --------------------------------- --------------------------------------------
    // This method converts the date to mm/dd/yyyy - and returns it to the calling event.
    //
    protected string CheckDate(string temp_date)
    {

        string retdate = "";

        // A string of two characters or fewer returns the empty string. Longer input must contain
        // two slashes: the month is the text before the first one, the day lies between the first
        // and the last, and the year is the rest, copied without padding. With no slash or only
        // one, Substring gets a negative length and throws.
        if (temp_date.Length > 2)
        {
            int first = temp_date.IndexOf('/');
            int last = temp_date.LastIndexOf('/');
            // For example, a month of 3 and a day of 5 become 03 and 05. Parts that already have
            // two digits stay unchanged, because PadLeft only adds characters.
            string month = temp_date.Substring(0, first).PadLeft(2, '0');
            string day = temp_date.Substring(first + 1, last - (first + 1)).PadLeft(2, '0');
            string year = temp_date.Substring(last + 1);
            retdate = month + "/" + day + "/" + year;
        }

        return retdate;
    }
    /// <summary>
    /// Reads the ISES_WCL counter from the first row of SequenceNumbers. When increment_num is true
    /// it also writes the counter plus one back and returns that new value; otherwise it returns
    /// the stored value unchanged. For example, a stored 41 gives 41 on a plain read, or writes and
    /// returns 42 when incremented. An empty table makes Rows[0] throw.
    /// </summary>
    protected int LoadSaveSequence(System.Boolean increment_num)
    {		
		int return_val = 0;

        string tablename = "SequenceNumbers";

        // SELECT * fetches every row of the table, but only the ISES_WCL value of the first row is
        // used.
        return_val = Convert.ToInt32(DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tablename + ";").Rows[0]["ISES_WCL"]);

		if (increment_num)
		{
            // The read and the update are separate statements, so the value written is computed
            // from the earlier read rather than by the database.
            DataAccess.RunNonQueryTransaction("UPDATE " + tablename + " SET ISES_WCL = " + (return_val + 1).ToString() + ";");
			
			return_val = (return_val + 1);
		}
		
		
		return return_val;
		
	}
    //---------------------------------------------------------------------------
    protected void btn_export_Click(object sender, EventArgs e)
    {

        // The sequence is read without incrementing, so the file name and the 01 header row both
        // carry the current value. The counter advances only after createStuTable and wrapQuotes
        // finish, so an exception while building leaves it unchanged for the next attempt.
        int sequenceNum = LoadSaveSequence(false);

        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        // This is the same license building number that Page_Load stores in dbBldgNum.
        int bldgNum = Convert.ToInt16(ZENRETIXSecurity.Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string bldgNumStr = String.Empty;
        // The building part of the file name is the padded license building number only when the
        // state-reported students of this database building share exactly one BuildingNumber. Zero
        // or several distinct values give 0000. For example, lic_Number 7 with one distinct
        // building gives 0007.
        DataTable dt_bldgNums = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT BuildingNumber FROM " + studentsTable + " WHERE DbBuildingNumber=" + bldgNum.ToString() + " AND IsIncludeInStateReporting = 1;");
        if (dt_bldgNums.Rows.Count == 1)
        {
            bldgNumStr = bldgNum.ToString().PadLeft(4, '0');
        }
        else
        {
            bldgNumStr = "0000";
        }
           


        string districtNumString = ZENRETIXSecurity.Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4,'0');
        string districtTypeString = ZENRETIXSecurity.Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft(2,'0');

        string yearString = (ZENRETIXSecurity.Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1).ToString().PadLeft(2, '0');


        string districtNum = ZENRETIXSecurity.Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');

        // Month and day are padded to two digits and followed by the four-digit year with no
        // separators. For example, month 3 and day 5 give 0305 followed by the year.
        string todaysDate = DateTime.Now.Date.Month.ToString().PadLeft(2, '0') + DateTime.Now.Date.Day.ToString().PadLeft(2, '0') + DateTime.Now.Date.Year.ToString();

        // For example, district 12, building string 0007 and sequence 41 give S_0012_0007_, then
        // the date, then _WCL_00041. The .csv extension is added when the name is stored in
        // Session.
        string fileName = "S_" + districtNum + "_" + bldgNumStr + "_" + todaysDate + "_WCL_" + sequenceNum.ToString().PadLeft(5, '0');

        short GpaTermType = this.getGpaTermType();
        DataTable dt_output = createStuTable(sequenceNum);
        // wrapQuotes must run on the finished table: it rewrites cells in place and picks how many
        // cells to quote from the record type in column 0.
        wrapQuotes(dt_output);
        
        this.LoadSaveSequence(true);

        // These Session keys hand the file name, the table and the settings to
        // PrireTia.Common.ExportFile_To_Text. The delimiter stored is empty, and wrapQuotes has
        // already put a comma after every quoted field except the last one in each row.
        Session["ExportFileName"] = fileName + ".csv";
        Session["ExportFileDelimiter"] = "";
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dt_output;

        PrireTia.Common.ExportFile_To_Text(false, true);
    }

    /// <summary>
    /// Returns the selected value of whichever radio list matches the dropdown value 4, 2, 8 or 11,
    /// parsed as a short; any other dropdown value returns 0. createStuTable passes this GPA term
    /// type to its TermCode filter and to the DorneNia.Grades helpers.
    /// </summary>
    protected short getGpaTermType()
    {

        string selection = ddl_term_types.SelectedItem.Value;
        short gpaTermType = 0;
        
        switch(selection)
        {
            case "4":
                gpaTermType = Convert.ToInt16(rbl_Quarters.SelectedItem.Value);
                break;
            case "2":
                gpaTermType = Convert.ToInt16(rbl_Semesters.SelectedItem.Value);
                break;
            case "8":
                gpaTermType = Convert.ToInt16(rbl_Trimesters.SelectedItem.Value);
                break;
            case "11":
                gpaTermType = Convert.ToInt16(rbl_Weeks.SelectedItem.Value);
                break;

        }

        return gpaTermType;
    }

    /// <summary>
    /// Builds the whole export in memory, starting with one 01 header row. Then, for each distinct
    /// building and each term index accepted for the chosen GPA term type, it adds a 02 header
    /// followed by 03 section, 04 course and 05 teacher rows for every section whose computed terms
    /// include that index. A final 06 row closes the table. All columns are strings, and record
    /// types 01 to 05 fill their leading cells and blank the rest.
    /// </summary>
    protected DataTable createStuTable(int sequenceNumb)
    {
        string districtNum = ZENRETIXSecurity.Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');
        // The creation stamp is built as MM-dd-yyyy HH:mm:ss from separate DateTime.Now reads and
        // goes into column 1 of the 01 header row.
        string fileCreation = DateTime.Now.Date.Month.ToString().PadLeft(2, '0') + "-" + DateTime.Now.Date.Day.ToString().PadLeft(2, '0') + "-" + DateTime.Now.Date.Year.ToString() + " " + DateTime.Now.TimeOfDay.Hours.ToString().PadLeft(2, '0') + ":" + DateTime.Now.TimeOfDay.Minutes.ToString().PadLeft(2, '0') + ":" + 
                            DateTime.Now.TimeOfDay.Seconds.ToString().PadLeft(2, '0');
        DataTable retDataTable = new DataTable();
        DataColumn colData;
        colData = new DataColumn();

        colData = new DataColumn();
        colData.DataType = System.Type.GetType("System.String");
        colData.ColumnName = "ERROR";
        retDataTable.Columns.Add(colData);

        //Create New DT box
        DataTable dtOutPut = new DataTable();

        //20 in this order - set datatype, name and add.
        colData = new DataColumn();
        // Later code writes cells by index, not by name, so the order of these Add calls fixes the
        // position of every output field.
        colData.DataType = System.Type.GetType("System.String");
        colData.ColumnName = "RECORD_TYPE";
        dtOutPut.Columns.Add(colData);

        colData = new DataColumn();
        colData.DataType = System.Type.GetType("System.String");
        colData.ColumnName = "SECTION_ID";
        dtOutPut.Columns.Add(colData);

        colData = new DataColumn();
        colData.DataType = System.Type.GetType("System.String");
        colData.ColumnName = "CLASSROOM_TYPE";
        dtOutPut.Columns.Add(colData);

        colData = new DataColumn();
        colData.DataType = System.Type.GetType("System.String");
        colData.ColumnName = "DUAL_ENROLL_CREDIT";
        dtOutPut.Columns.Add(colData);

        colData = new DataColumn();
        colData.DataType = System.Type.GetType("System.String");
        colData.ColumnName = "DISTANCE_ED";
        dtOutPut.Columns.Add(colData);

        colData = new DataColumn();
        colData.DataType = System.Type.GetType("System.String");
        colData.ColumnName = "VIRTUAL_ONLINE_ED";
        dtOutPut.Columns.Add(colData);

        colData = new DataColumn();
        colData.DataType = System.Type.GetType("System.String");
        colData.ColumnName = "BILINGUAL_ESL";
        dtOutPut.Columns.Add(colData);

        colData = new DataColumn();
        colData.DataType = System.Type.GetType("System.String");
        colData.ColumnName = "PROJECT_BASED";
        dtOutPut.Columns.Add(colData);

        colData = new DataColumn();
        colData.DataType = System.Type.GetType("System.String");
        colData.ColumnName = "RECORD_TYPE_04";
        dtOutPut.Columns.Add(colData);

        colData = new DataColumn();
        colData.DataType = System.Type.GetType("System.String");
        colData.ColumnName = "COURSE_CODE";
        dtOutPut.Columns.Add(colData);

        colData = new DataColumn();
        colData.DataType = System.Type.GetType("System.String");
        colData.ColumnName = "LOCAL_COURSE_TITLE";
        dtOutPut.Columns.Add(colData);

        colData = new DataColumn();
        colData.DataType = System.Type.GetType("System.String");
        colData.ColumnName = "ACAD_SERVICE_LEARN";
        dtOutPut.Columns.Add(colData);

        colData = new DataColumn();
        colData.DataType = System.Type.GetType("System.String");
        colData.ColumnName = "EQUIVALENCY";
        dtOutPut.Columns.Add(colData);

        colData = new DataColumn();
        colData.DataType = System.Type.GetType("System.String");
        colData.ColumnName = "WORLD_LANGUAGE";
        dtOutPut.Columns.Add(colData);

        colData = new DataColumn();
        colData.DataType = System.Type.GetType("System.String");
        colData.ColumnName = "ALT_ED_PROGRAM";
        dtOutPut.Columns.Add(colData);

        colData = new DataColumn();
        colData.DataType = System.Type.GetType("System.String");
        colData.ColumnName = "RECORD_TYPE_05";
        dtOutPut.Columns.Add(colData);

        colData = new DataColumn();
        colData.DataType = System.Type.GetType("System.String");
        colData.ColumnName = "TEACHER_ROLE";
        dtOutPut.Columns.Add(colData);

        colData = new DataColumn();
        colData.DataType = System.Type.GetType("System.String");
        colData.ColumnName = "ED_FILE_NUMBER";
        dtOutPut.Columns.Add(colData);

        colData = new DataColumn();
        colData.DataType = System.Type.GetType("System.String");
        colData.ColumnName = "LAST_NAME";
        dtOutPut.Columns.Add(colData);

        colData = new DataColumn();
        colData.DataType = System.Type.GetType("System.String");
        colData.ColumnName = "FORMER_LAST_NAME";
        dtOutPut.Columns.Add(colData);
        
        // SqlTableDefinitions supplies the year-scoped and the year-and-building-scoped table
        // names; the role table and the grading scheme table have fixed names.
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string gradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string coursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string courseSecTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string teachersTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string roleTable = "static_teacherroles_WI";
        string roomTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        string gradingSchemeTable = "static_gradingschemes";

        // The GPA term type is read again from the radio lists; it drives both the TermCode filter
        // and the term matching loop below.
        short iGPATermType = getGpaTermType();

        string strTermCode = "";

        // get string of check for termtypes to include
       switch(iGPATermType)
               {
                    // Each GPA term type limits which section term codes may appear. A type not
                    // listed here leaves strTermCode empty, so the query adds no term filter
                    // beyond its non-null and non-zero checks.
                    case 1:
                    case 3:
                    case 7:
                    case 10:
                    case 16:
                    case 17:
                         strTermCode = "AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) ";
                         break;

                    case 2: //sem
                    case 5: //sem gpa
                    case 13: 
                         strTermCode = "AND cs.TermCode IN (2,4,5,8,11,12,13) ";
                         break;

                    case 4:
                         strTermCode = "AND cs.TermCode IN (2,11) ";
                        break;

                    case 6:
                         strTermCode = "AND cs.TermCode IN (2,4,5,6,8,9,11,12,13,14) ";
                        break;

                    case 8:
                    case 12: //trimester Gpa
                        strTermCode = "AND cs.TermCode IN (4,8,11,12) ";
                         break; 

                    case 9:
                    case 14:
                        strTermCode = "AND cs.TermCode IN (2,4,5,8,9,11,12,13,14) ";
                        break;

                    case 11:
                        strTermCode = "AND cs.TermCode IN (11) ";
                        break;

                    case 15:
                        strTermCode = "AND cs.TermCode IN (2,4,5,6,8,9,11,12,13,14,15) ";
                        break;
               }

        //student count per course, section
        DataTable dtCount = DataAccess.RunSqlQuerywithDataTable(
                    "SELECT sg.Courses, sg.Sections, COUNT(*) AS StuCount, " +

                      "CONCAT(LPAD(sg.Courses,3,'0'),LPAD(sg.Sections,2,'0')) AS distCourse ," +
                                                     
                        "t1.Teacher as Teacher1, t1.LastName as Teacher1LastName, t1.FileFolder as Teacher1FileFolder, t1.FormerLastName as Teacher1FormerLastName, t2.Teacher as Teacher2, t2.LastName as Teacher2LastName, t2.FileFolder as Teacher2FileFolder, t2.FormerLastName as Teacher2FormerLastName, t3.Teacher as Teacher3, t3.LastName as Teacher3LastName, t3.FileFolder as Teacher3FileFolder, t3.FormerLastName as Teacher3FormerLastName, t4.Teacher as Teacher4, t4.LastName as Teacher4LastName, t4.FileFolder as Teacher4FileFolder, t4.FormerLastName as Teacher4FormerLastName, " +
                        "s.BuildingNumber, gs.TermType " +
                        ", gs.IsYearSem1Gr " +
                        ", gs.IsTermGrade " +
                        ", gs.IsSubTerm1Gr " +
                        ", gs.IsSubTerm2Gr " +
                        ", gs.IsSubTerm3Gr " +
                        ", gs.Divisor " +
                        ", r.Room, IFNULL(c.ScedCode,'') as CWCS_CourseCode, c.CourseNum, c.CourseName, c.LongCourseName, (CASE WHEN c.IsAcademicServiceLearning = true THEN 'Y' ELSE 'N' END) as AcademicServiceLearning, c.Equivalency, c.WorldLanguage, c.AlternativeEducationProgram, c.BlockLength, c.CourseTermType " +
                        ", cs.Period, cs.TermCode, IFNULL(cs.Teacher,0) as Teacher1Num, IFNULL(cs.AdditionalTeacher1,0) as Teacher2Num, IFNULL(cs.AdditionalTeacher2,0) as Teacher3Num, IFNULL(cs.AdditionalTeacher3,0) as Teacher4Num, IFNULL(cs.PrimaryTeacherRole,0) as Teacher1RoleAsNum, tr1.RoleCode AS Teacher1Role " +
                        ", IFNULL(cs.AdditionalTeacherRole1,0) as Teacher2RoleAsNum, tr2.RoleCode AS Teacher2Role " +
                        ", IFNULL(cs.AdditionalTeacherRole2,0) as Teacher3RoleAsNum, tr3.RoleCode AS Teacher3Role " +
                        ", IFNULL(cs.AdditionalTeacherRole3,0) as Teacher4RoleAsNum, tr4.RoleCode AS Teacher4Role " +
                        ", cs.ClassroomType, cs.DualEnrollCredit, (CASE WHEN cs.IsDistanceEducation = true THEN 'Y' ELSE 'N' END) as DistanceEducation, (CASE WHEN cs.IsVirtualOnlineEducation = true THEN 'Y' ELSE 'N' END) as VirtualOnlineEducation, cs.BilingualEsl, (CASE WHEN cs.IsProjectBased = true THEN 'Y' ELSE 'N' END) as ProjectBased " +
                     ", 0 AS Remove" +
                     " FROM " + gradesTable + " sg " + 
                     " INNER JOIN " + studentsTable + " s " + 
                     "  ON sg.StuRefNum=s.StuRefNum " +
                     " INNER JOIN " + courseSecTable + " cs " + 
                    "  ON sg.Courses=cs.CourseNum AND sg.Sections=cs.SectionID " +
                     " INNER JOIN " + coursesTable + " c " + 
                     "  ON sg.Courses=c.CourseNum " +
                     " JOIN " + gradingSchemeTable + " gs " +
                     "  ON gs.GradingSchemeID = c.GradingSchemeID " +

                     " LEFT JOIN " + teachersTable + " t1 " +
                     "  ON cs.Teacher=t1.TeacherNumber" +
                     " LEFT JOIN " + teachersTable + " t2 " +
                     "  ON cs.AdditionalTeacher1=t2.TeacherNumber" +
                     " LEFT JOIN " + teachersTable + " t3 " +
                     "  ON cs.AdditionalTeacher2=t3.TeacherNumber" +
                     " LEFT JOIN " + teachersTable + " t4 " +
                     "  ON cs.AdditionalTeacher3=t4.TeacherNumber" +
                     " LEFT JOIN " + roleTable + " tr1 " +
                     "  ON cs.PrimaryTeacherRole = tr1.RowOrder " +
                     " LEFT JOIN " + roleTable + " tr2 " +
                     "  ON cs.AdditionalTeacherRole1 = tr2.RowOrder " +
                     " LEFT JOIN " + roleTable + " tr3 " +
                     "  ON cs.AdditionalTeacherRole2 = tr3.RowOrder " +
                     " LEFT JOIN " + roleTable + " tr4 " +
                     "  ON cs.AdditionalTeacherRole3 = tr4.RowOrder " +
                     " LEFT JOIN " + roomTable + " r " +
                     "  ON cs.Room=r.RoomNumber"

                     + " WHERE s.DbBuildingNumber=" + dbBldgNum.ToString() 
                     + " AND s.IsIncludeInStateReporting = 1 "
                     + " AND sg.Sections>0 " +
                     " AND c.ScedCode <> '' " +
                     " AND cs.TermCode IS NOT NULL " +
                     " AND cs.TermCode<>0 " +
                     " AND cs.Period IS NOT NULL " +
                     " AND cs.Period<>255 " +
                     strTermCode +
                     " GROUP BY distCourse " +
                     " ORDER BY c.CourseName, distCourse" +
                     ";");

        // The 01 header row holds the record type, the creation stamp, the sequence padded to five
        // digits (41 becomes 00041), the literal CW1 and the district number as stored, without
        // the four-digit padding used in the file name.
        DataRow newRow = dtOutPut.NewRow();
        newRow[0] = "01";
        newRow[1] = fileCreation;
        newRow[2] = sequenceNumb.ToString().PadLeft(5, '0');
        newRow[3] = "CW1";
        newRow[4] = ZENRETIXSecurity.Lic_Specs.CurrentBuildingSpecs().lic_DistNum;
        for (int i = 5; i < dtOutPut.Columns.Count; i++)
        {
            newRow[i] = "";
        }
        dtOutPut.Rows.Add(newRow);

        // Maps the term indices returned by the DorneNia.Grades helpers to the term code text used
        // in section IDs and in 02 headers. Index 0 holds ZeroBASE, and indices 1 and 17 both map
        // to A.
        string[] arrWeeks = { "ZeroBASE", "A", "1S", "2S", "1Q", "2Q", "3Q", "4Q", "1T", "2T", "3T", "1B", "2B", "3B", "4B", "5B", "6B", "A" };

        int colWeek = 3;
        // headerNotWritten becomes true once the 02 header for the current building and term index
        // has been added. It is reset to false at the start of each term index, so each term gets
        // at most one header, and none when no section matches.
        bool headerNotWritten = false;
        string sectionIDStr = "";
        string classroomTypeStr = "";
        string dualEnrollCreditStr = "";
        string distanceEdStr = "";
        string virtualOnlineEdStr = "";
        string bilingualEslStr = "";
        string projectBasedStr = "";

        string courseCodeStr = "";
        string courseTitleStr = "";
        string academicServiceLearning = "";
        string equivalencyStr = "";
        string worldLanguageStr = "";
        string altEdProgramStr = "";

        string teacherRoleStr = "";
        string teacherFileFolder = "";
        string teacherLName = "";
        string teacherFormerLName = "";

        // This is the same distinct-building query that the file name check uses. Each building is
        // processed on its own, so its rows come out grouped under their own 02 headers.
        DataTable dt_bldgs = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT BuildingNumber FROM " + studentsTable + " WHERE DbBuildingNumber = " + dbBldgNum.ToString() + " AND IsIncludeInStateReporting = 1;");
        for (int b = 0; b < dt_bldgs.Rows.Count; b++)
        {
            string buildingNumberStr = dt_bldgs.Rows[b]["BuildingNumber"].ToString();

            // Term indices 0 to 35 are tried in order, and only the ones IsTermInEnvelopeTerm
            // accepts for the chosen GPA term type go further. Output is therefore ordered by
            // building, then term index, then the course name order of dtCount.
            for(short i=0;i<36;i++)
            { 
                headerNotWritten = false;
                if (DorneNia.Grades.IsTermInEnvelopeTerm(iGPATermType, i))
                {
                    string currWeek = arrWeeks[i];

                    string myFilter = "BuildingNumber = " + buildingNumberStr;
                    // dtCount has one row per distCourse, which joins the course padded to three
                    // digits and the section padded to two, so course 7 section 3 groups as 00703.
                    // The query turns null teacher numbers and role numbers into 0 with IFNULL,
                    // which is why the teacher checks below compare against "0".
                    DataRow[] foundRows = dtCount.Select(myFilter);

                    if (foundRows.Length > 0)
                    {
                        for (int returnedRows = 0; returnedRows < foundRows.Length; returnedRows++)
                        {
                            int[] arr_IntRetStuCount = new int[6];
                            int[] arr_IntRetTerms = new int[6];

                            // Blank database values become 0 or false before the term calculation.
                            int db_courseTermType = (foundRows[returnedRows]["CourseTermType"].ToString() == "" ? 0 : Convert.ToInt32(foundRows[returnedRows]["CourseTermType"]));
                            int db_scheduleTermTypeMask = (foundRows[returnedRows]["TermCode"].ToString() == "" ? 0 : Convert.ToInt32(foundRows[returnedRows]["TermCode"]));
                            bool db_isYearSemester1 = (foundRows[returnedRows]["IsYearSem1Gr"].ToString() == "" ? false : Convert.ToBoolean(foundRows[returnedRows]["IsYearSem1Gr"]));
                            bool db_isTerm = (foundRows[returnedRows]["IsTermGrade"].ToString() == "" ? false : Convert.ToBoolean(foundRows[returnedRows]["IsTermGrade"]));
                            bool db_isSubTerm1 = (foundRows[returnedRows]["IsSubTerm1Gr"].ToString() == "" ? false : Convert.ToBoolean(foundRows[returnedRows]["IsSubTerm1Gr"]));
                            bool db_isSubTerm3 = (foundRows[returnedRows]["IsSubTerm3Gr"].ToString() == "" ? false : Convert.ToBoolean(foundRows[returnedRows]["IsSubTerm3Gr"]));

                            // GetCumGPACourse fills both arrays by reference. The code below reads
                            // element 0 of arr_IntRetStuCount as the number of entries, and
                            // elements from 1 upward of arr_IntRetTerms as term indices into
                            // arrWeeks.
                            DorneNia.Grades.GetCumGPACourse(iGPATermType, db_courseTermType, db_scheduleTermTypeMask, db_isYearSemester1, db_isTerm, db_isSubTerm1, db_isSubTerm3, ref arr_IntRetStuCount, ref arr_IntRetTerms);

                            for (int r = 0; r < arr_IntRetStuCount[0]; r++)
                            {
                                int iGPACode = arr_IntRetTerms[(r + 1)];
                                string gpaCode = arrWeeks[iGPACode];

                                // Only entries equal to the current term index produce rows. A
                                // section whose computed terms include two indices is therefore
                                // written twice, once under each term's header, with a different
                                // section ID each time.
                                if (iGPACode == i)
                                {
                                    if (!headerNotWritten)
                                    {
                                        // The 02 header holds the building number padded to four
                                        // digits, the literal WCT, the text 20 followed by the
                                        // fall year plus one, and the term code.
                                        DataRow newCourseHeaderRow = dtOutPut.NewRow();
                                        newCourseHeaderRow[0] = "02";
                                        newCourseHeaderRow[1] = buildingNumberStr.PadLeft(4, '0');
                                        newCourseHeaderRow[2] = "WCT";
                                        newCourseHeaderRow[3] = "20" + (ZENRETIXSecurity.Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1).ToString();
                                        newCourseHeaderRow[4] = gpaCode;
                                        for (int j = 5; j < dtOutPut.Columns.Count; j++)
                                        {
                                            newCourseHeaderRow[j] = "";
                                        }
                                        dtOutPut.Rows.Add(newCourseHeaderRow);
                                        headerNotWritten = true;
                                    }

                                    DataRow newSectionRow = dtOutPut.NewRow();

                                    string countOfCourseCode = "";

                                    string courseNumStr = foundRows[returnedRows]["CourseNum"].ToString();
                                    string sectionNumStr = foundRows[returnedRows]["Sections"].ToString();

                                    courseCodeStr = foundRows[returnedRows]["CWCS_CourseCode"].ToString();

                                    // For example, course 7, section 3 and term code 1S give
                                    // 007.03.1S.
                                    sectionIDStr = courseNumStr.PadLeft(3, '0') + "."
                                                   + sectionNumStr.PadLeft(2, '0') + "."
                                                   + gpaCode;
                                    classroomTypeStr = foundRows[returnedRows]["ClassroomType"].ToString();
                                    dualEnrollCreditStr = foundRows[returnedRows]["DualEnrollCredit"].ToString();
                                    distanceEdStr = foundRows[returnedRows]["DistanceEducation"].ToString();
                                    virtualOnlineEdStr = foundRows[returnedRows]["VirtualOnlineEducation"].ToString();
                                    bilingualEslStr = foundRows[returnedRows]["BilingualEsl"].ToString();
                                    projectBasedStr = foundRows[returnedRows]["ProjectBased"].ToString();

                                    // The 03 section row fills indexes 0 to 7. The Y or N flags
                                    // come from CASE expressions in the query, while classroom
                                    // type, dual enrollment credit and bilingual ESL are copied as
                                    // stored.
                                    newSectionRow[0] = "03";
                                    newSectionRow[1] = sectionIDStr;
                                    newSectionRow[2] = classroomTypeStr;
                                    newSectionRow[3] = dualEnrollCreditStr;
                                    newSectionRow[4] = distanceEdStr;
                                    newSectionRow[5] = virtualOnlineEdStr;
                                    newSectionRow[6] = bilingualEslStr;
                                    newSectionRow[7] = projectBasedStr;
                                    for (int j = 8; j < dtOutPut.Columns.Count; j++)
                                    {
                                        newSectionRow[j] = "";
                                    }
                                    dtOutPut.Rows.Add(newSectionRow);

                                    DataRow newCourseRow = dtOutPut.NewRow();

                                    courseTitleStr = foundRows[returnedRows]["CourseName"].ToString();

                                    // The short CourseName is used only when dual enrollment
                                    // credit is exactly NA; any other value, including an empty
                                    // one, switches the title to LongCourseName.
                                    if (dualEnrollCreditStr != "NA")
                                        courseTitleStr = foundRows[returnedRows]["LongCourseName"].ToString();
                                    academicServiceLearning = foundRows[returnedRows]["AcademicServiceLearning"].ToString(); //y n
                                    equivalencyStr = foundRows[returnedRows]["Equivalency"].ToString();
                                    worldLanguageStr = foundRows[returnedRows]["WorldLanguage"].ToString();
                                    altEdProgramStr = foundRows[returnedRows]["AlternativeEducationProgram"].ToString();

                                    // The 04 course row takes its code from CWCS_CourseCode. The
                                    // query's ScedCode <> '' condition means that code is never
                                    // empty.
                                    newCourseRow[0] = "04";
                                    newCourseRow[1] = courseCodeStr;
                                    newCourseRow[2] = courseTitleStr;
                                    newCourseRow[3] = academicServiceLearning;
                                    newCourseRow[4] = equivalencyStr;
                                    newCourseRow[5] = worldLanguageStr;
                                    newCourseRow[6] = altEdProgramStr;
                                    for (int j = 7; j < dtOutPut.Columns.Count; j++)
                                    {
                                        newCourseRow[j] = "";
                                    }
                                    dtOutPut.Rows.Add(newCourseRow);


                                    // Up to four 05 teacher rows follow: the primary teacher
                                    // first, then additional teachers 1 to 3. Each row is written
                                    // only when its teacher number is not 0, and a missing role
                                    // code falls back to ST. The row object for the primary
                                    // teacher is created before its check and is simply not added
                                    // when there is no primary teacher.
                                    DataRow newTeacherRow = dtOutPut.NewRow();

                                    if (foundRows[returnedRows]["Teacher1Num"].ToString() != "0")
                                    {
                                        teacherRoleStr = foundRows[returnedRows]["Teacher1Role"].ToString();
                                        if (teacherRoleStr == "")
                                            teacherRoleStr = "ST";
                                        teacherFileFolder = foundRows[returnedRows]["Teacher1FileFolder"].ToString();
                                        teacherLName = foundRows[returnedRows]["Teacher1LastName"].ToString();
                                        teacherFormerLName = foundRows[returnedRows]["Teacher1FormerLastName"].ToString();
                                        newTeacherRow[0] = "05";
                                        newTeacherRow[1] = teacherRoleStr;
                                        newTeacherRow[2] = teacherFileFolder;
                                        newTeacherRow[3] = teacherLName;
                                        newTeacherRow[4] = teacherFormerLName;
                                        for (int j = 5; j < dtOutPut.Columns.Count; j++)
                                        {
                                            newTeacherRow[j] = "";
                                        }
                                        dtOutPut.Rows.Add(newTeacherRow);
                                    }
                                    // The additional teachers follow the same pattern. The shared
                                    // teacher strings are overwritten for each row, so no value
                                    // carries over from one teacher to the next.
                                    if (foundRows[returnedRows]["Teacher2Num"].ToString() != "0")
                                    {
                                        DataRow newTeacher2Row = dtOutPut.NewRow();

                                        teacherRoleStr = foundRows[returnedRows]["Teacher2Role"].ToString();
                                        if (teacherRoleStr == "")
                                            teacherRoleStr = "ST";
                                        teacherFileFolder = foundRows[returnedRows]["Teacher2FileFolder"].ToString();
                                        teacherLName = foundRows[returnedRows]["Teacher2LastName"].ToString();
                                        teacherFormerLName = foundRows[returnedRows]["Teacher2FormerLastName"].ToString();
                                        newTeacher2Row[0] = "05";
                                        newTeacher2Row[1] = teacherRoleStr;
                                        newTeacher2Row[2] = teacherFileFolder;
                                        newTeacher2Row[3] = teacherLName;
                                        newTeacher2Row[4] = teacherFormerLName;
                                        for (int j = 5; j < dtOutPut.Columns.Count; j++)
                                        {
                                            newTeacher2Row[j] = "";
                                        }
                                        dtOutPut.Rows.Add(newTeacher2Row);

                                    }
                                    if (foundRows[returnedRows]["Teacher3Num"].ToString() != "0")
                                    {
                                        DataRow newTeacher3Row = dtOutPut.NewRow();
                                        teacherRoleStr = foundRows[returnedRows]["Teacher3Role"].ToString();
                                        if (teacherRoleStr == "")
                                            teacherRoleStr = "ST";
                                        teacherFileFolder = foundRows[returnedRows]["Teacher3FileFolder"].ToString();
                                        teacherLName = foundRows[returnedRows]["Teacher3LastName"].ToString();
                                        teacherFormerLName = foundRows[returnedRows]["Teacher3FormerLastName"].ToString();
                                        newTeacher3Row[0] = "05";
                                        newTeacher3Row[1] = teacherRoleStr;
                                        newTeacher3Row[2] = teacherFileFolder;
                                        newTeacher3Row[3] = teacherLName;
                                        newTeacher3Row[4] = teacherFormerLName;
                                        for (int j = 5; j < dtOutPut.Columns.Count; j++)
                                        {
                                            newTeacher3Row[j] = "";
                                        }
                                        dtOutPut.Rows.Add(newTeacher3Row);

                                    }
                                    if (foundRows[returnedRows]["Teacher4Num"].ToString() != "0")
                                    {
                                        DataRow newTeacher4Row = dtOutPut.NewRow();
                                        teacherRoleStr = foundRows[returnedRows]["Teacher4Role"].ToString();
                                        if (teacherRoleStr == "")
                                            teacherRoleStr = "ST";
                                        teacherFileFolder = foundRows[returnedRows]["Teacher4FileFolder"].ToString();
                                        teacherLName = foundRows[returnedRows]["Teacher4LastName"].ToString();
                                        teacherFormerLName = foundRows[returnedRows]["Teacher4FormerLastName"].ToString();
                                        newTeacher4Row[0] = "05";
                                        newTeacher4Row[1] = teacherRoleStr;
                                        newTeacher4Row[2] = teacherFileFolder;
                                        newTeacher4Row[3] = teacherLName;
                                        newTeacher4Row[4] = teacherFormerLName;
                                        for (int j = 5; j < dtOutPut.Columns.Count; j++)
                                        {
                                            newTeacher4Row[j] = "";
                                        }
                                        dtOutPut.Rows.Add(newTeacher4Row);

                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // The 06 end row sets only the record type and EOF; its other cells stay DBNull, and
        // wrapQuotes quotes just these two.
        DataRow teacherFileRow = dtOutPut.NewRow();
        teacherFileRow[0] = "06";
        teacherFileRow[1] = "EOF";
        dtOutPut.Rows.Add(teacherFileRow);

        return dtOutPut;
    }

    /// <summary>
    /// Redoes the radio list visibility each time the term type dropdown changes.
    /// </summary>
    protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e)
    {
        ManageTerms();
    }
    /// <summary>
    /// Shows only the radio list that matches the dropdown value and enables the export button. For
    /// a value outside 4, 2, 8 and 11, visibility and the button state stay as they were before the
    /// call.
    /// </summary>
    protected void ManageTerms()
    {
        string endingDayTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("EndingDays");

        DataTable dt_endingDays = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Value FROM " + endingDayTable + ";");

        switch (ddl_term_types.SelectedItem.Value)
        {
            case "4":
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

        this.update_panel_search.Update();
    }

    /// <summary>
    /// Binds the term type dropdown from ElsaVo.Courses.LoadTermTypes, using TermTypeID as each
    /// item's value and TermTypeDescription as its text.
    /// </summary>
    protected void ManageSelect()
    {

        ddl_term_types.DataSource = ElsaVo.Courses.LoadTermTypes();
        ddl_term_types.DataValueField = "TermTypeID";
        ddl_term_types.DataTextField = "TermTypeDescription";
        ddl_term_types.DataBind();

        // There are only certain pre-determined term types that the state will accept - so remove those that are not supported: 
        // no 1 single/only or a 17 Custom 
        ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("1"));
        ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("17"));

        this.update_panel_search.Update();
    }

    /// <summary>
    /// Rewrites cells in place. For each row, the record type decides how many leading cells get
    /// quoted; each quoted cell except the last also gets a trailing comma, and cells beyond that
    /// count are left untouched. For example, a 04 row gets seven quoted cells, and only the
    /// seventh has no comma. A record type missing from the switch reuses the count of the previous
    /// row.
    /// </summary>
    protected void wrapQuotes(DataTable dt_output)
    {
        int necessarySpacing = 0;
        string rowType = "";
        //wrap ',' with quotes
        for (int i = 0; i < dt_output.Rows.Count; i++)
        {
            // The record type is read before column 0 is quoted, because once quoted the cell no
            // longer equals 01 through 06.
            rowType = dt_output.Rows[i][0].ToString();
            switch (rowType)
            {
                case "01":
                    necessarySpacing = 5;
                    break;
                case "02":
                    necessarySpacing = 5;
                    break;
                case "03":
                    necessarySpacing = 8;
                    break;
                case "04":
                    necessarySpacing = 7;
                    break;
                case "05":
                    necessarySpacing = 5;
                    break;
                case "06":
                    necessarySpacing = 2;
                    break;
            }
            // The counts match how many leading cells each record type fills: 5 for 01, 02 and 05,
            // 8 for 03, 7 for 04 and 2 for 06.
            for (int j = 0; j < necessarySpacing; j++)
            {
                if (j < necessarySpacing - 1)
                {
                    dt_output.Rows[i][j] = "\"" + dt_output.Rows[i][j].ToString() + "\",";
                }
                else
                {
                    dt_output.Rows[i][j] = "\"" + dt_output.Rows[i][j].ToString() + "\"";
                }
            }
        }

    }
}
