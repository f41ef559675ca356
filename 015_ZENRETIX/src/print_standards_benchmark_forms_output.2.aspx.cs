/*
 * Builds a blank standards-and-benchmarks form as a PDF and sends it to the browser as a file
 * download. The one method reads its options from controls in the given content placeholder. It
 * writes the chosen term type's end-day numbers into the EndingDays table, then reads that table
 * back into the term-boundary fields shared across the partial class. It loads an XML form design
 * by name and hands each FormItem to a Process method by its type. It then fills instance tables
 * with course, attendance and standards data, and calls CreatePDF to draw into a temp file that is
 * streamed and deleted. The EndingDays update has to run before the read-back.
 */
using System;
using AjaxControlToolkit;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Xml;
using TelmeLio;
using DbObjectsFactory;
using RalraTo;
using ElsaVo;
using TelmeLiobaseMaintenance;
using DormeRel.Sdk;
using RalvoBex.MN.Sdk;
using MelbeLix.Sdk;
using System.Web.UI.WebControls.Expressions;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using iTextSharp.text;
using iTextSharp.text.pdf.qrcode;
using iTextSharp.text.html;
using iTextSharp.text.html.simpleparser;
using FileHelpers;
using GalmeNia;
using DatabaseCommon_thread_safe;
using Hangfire;
using System.Drawing;
using Google.Apis.Classroom.v1;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Auth;
using Google.Apis.Classroom.v1.Data;

public partial class print_standards_benchmark_forms_output
{
    /// <summary>
    /// Description: This is the method that creates the blank standards and benchmarks form as a PDF download. 
    /// </summary>
    public void Do_print_standards_benchmark_blank_form(ContentPlaceHolder incph)
    {
        // Stores the placeholder in the shared field so that every FindControl lookup below, and
        // any helper that uses this.cph, searches the same control tree.
        this.cph = incph;

        int Me_UserNum = CurrentUserSettings.GetCurrentUserPriv((int)UserPrivilegesDictFactory.enumUserPrivs.Print_Standards_Benchmark_Forms);
        string Me_UserName = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]).UserName;

        //Load the software license specs. 
        License_Specs_thread_safe lic_specs = Lic_Specs.CurrentBuildingSpecs();
        
        // Fills the class's term-name fields by reference; condTermNames is the one kept under a
        // plain name, and the other two go into fields named dummy.
        Courses.BuildConstTermNames(ref termNames_dummy, ref condTermNames, ref yearCondTermNames_dummy);

        //Build relatively few tables to hold report data. 
        this._dtStudents = this.GetMasterStudentTable();

        // FindControl returns null when no control has that ID, so the page must contain all of
        // these controls; a missing list only fails later, when its SelectedItem or SelectedValue
        // is read.
        ListBox lbox_DesignForms = (ListBox)this.cph.FindControl("lbox_DesignForms");
        RadioButtonList rblPaperSize = (RadioButtonList)this.cph.FindControl("rbl_paper_size");
        DropDownList ddlTermTypes = (DropDownList)this.cph.FindControl("ddl_term_types");
        RadioButtonList rblQuarters = (RadioButtonList)this.cph.FindControl("rbl_Quarters");
        RadioButtonList rblSemesters = (RadioButtonList)this.cph.FindControl("rbl_Semesters");
        RadioButtonList rblTrimesters = (RadioButtonList)this.cph.FindControl("rbl_Trimesters");
        RadioButtonList rbl_Weeks = (RadioButtonList)this.cph.FindControl("rbl_Weeks");
        RadioButtonList rbl_Summer = (RadioButtonList)this.cph.FindControl("rbl_Summer");

        // Table names are resolved here for the current school year, or for the year and building;
        // the resulting strings are pasted directly into the SQL text below.
        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string scheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string scheduleGradesOtherTable = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        string coursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string courseSectionsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string sysInfoGradeValuesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
        string staticGradingSchemes = "static_gradingschemes";
        string sysInfoTeachersTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string endingDaysTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("EndingDays");
        string attendanceTable = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string sysInfoComments = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Comments");
        string SB_StandardsResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
        string SB_StandardsResults_1 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");
        string SB_BenchmarksResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
        string SB_BenchmarksResults_1 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
        string standardsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string benchmarksTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string dayNamesTable = SqlTableDefinitions.GetAYearTablename("DayNames");
        string termDates = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");

        int client = Lic_Specs.GetClientNumAsLong();
        License_Specs_thread_safe lsts = Lic_Specs.CurrentBuildingSpecs();

        int thisSchoolYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        string locNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        byte round_GPA_to_X_places = Lic_Specs.RoundGPAToXPlacesClientSetting(client);

        // With this value the filter becomes "AND s.StudentID IN (0)", so the course-grade and
        // attendance queries below match only rows whose StudentID is 0.
        string stu_google_classroom_user_id = "0";

        string studentfilter = "AND s.StudentID IN (" + stu_google_classroom_user_id + ") ";

        int iTermType = Convert.ToInt32(ddlTermTypes.SelectedItem.Value);
        int iTermCode = 0;

        string updTable = "";
        // Pairs each term's end date with its school-day number; IFNULL gives 0 when no DayNames
        // row has that date, so a term whose end date is not a school day gets day 0.
        string updSelectCommand = "SELECT td.TermCode , IFNULL(d.DayNumber, 0) AS DayNumber , DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS DayDate " +
            "FROM " + termDates + " td LEFT JOIN " + dayNamesTable + " d ON td.EndDate = d.DayDate;";
        DataTable dtDays = DataAccess.RunSqlQuerywithDataTable(updSelectCommand);

        switch (iTermType)
        {
            case ((int)TermTypes.Quarters):
                // The selected quarter is kept in iTermCode, but iTermCode is set again further
                // down before it is used.
                iTermCode = Convert.ToInt32(rblQuarters.SelectedItem.Value);
                DataRow[] dr_q1 = dtDays.Select("TermCode = 4");
                DataRow[] dr_q2 = dtDays.Select("TermCode = 5");
                DataRow[] dr_q3 = dtDays.Select("TermCode = 6");
                DataRow[] dr_q4 = dtDays.Select("TermCode = 7");
                this.end_day_1 = Convert.ToInt32(dr_q1[0]["DayNumber"]);
                this.end_day_2 = Convert.ToInt32(dr_q2[0]["DayNumber"]);
                this.end_day_3 = Convert.ToInt32(dr_q3[0]["DayNumber"]);
                this.end_day_4 = Convert.ToInt32(dr_q4[0]["DayNumber"]);
                updTable = "UPDATE " + endingDaysTable + " SET Value = " + this.end_day_1 + " WHERE LineNumber = 2;" +
                    "UPDATE " + endingDaysTable + " SET Value = " + this.end_day_2 + " WHERE LineNumber = 4;" +
                    "UPDATE " + endingDaysTable + " SET Value = " + this.end_day_3 + " WHERE LineNumber = 6;" +
                    "UPDATE " + endingDaysTable + " SET Value = " + this.end_day_4 + " WHERE LineNumber = 8;";
                break;
            case ((int)TermTypes.Semester):
                iTermCode = Convert.ToInt32(rblSemesters.SelectedItem.Value);
                DataRow[] dr_s1 = dtDays.Select("TermCode = 2");
                DataRow[] dr_s2 = dtDays.Select("TermCode = 3");
                this.end_day_1 = Convert.ToInt32(dr_s1[0]["DayNumber"]);
                this.end_day_2 = Convert.ToInt32(dr_s2[0]["DayNumber"]);
                updTable = "UPDATE " + endingDaysTable + " SET Value = " + this.end_day_1 + " WHERE LineNumber = 4;" +
                "UPDATE " + endingDaysTable + " SET Value = " + this.end_day_2 + " WHERE LineNumber = 8;";
                break;
            case ((int)TermTypes.Trimesters):
                iTermCode = Convert.ToInt32(rblTrimesters.SelectedItem.Value);
                DataRow[] dr_t1 = dtDays.Select("TermCode = 8");
                DataRow[] dr_t2 = dtDays.Select("TermCode = 9");
                DataRow[] dr_t3 = dtDays.Select("TermCode = 10");
                this.end_day_1 = Convert.ToInt32(dr_t1[0]["DayNumber"]);
                this.end_day_2 = Convert.ToInt32(dr_t2[0]["DayNumber"]);
                this.end_day_3 = Convert.ToInt32(dr_t3[0]["DayNumber"]);
                updTable = "UPDATE " + endingDaysTable + " SET Value = " + this.end_day_1 + " WHERE LineNumber = 3;" +
                "UPDATE " + endingDaysTable + " SET Value = " + this.end_day_2 + " WHERE LineNumber = 5;" +
                "UPDATE " + endingDaysTable + " SET Value = " + this.end_day_3 + " WHERE LineNumber = 8;";
                break;
            case ((int)TermTypes.Weeks):
                iTermCode = Convert.ToInt32(rbl_Weeks.SelectedItem.Value);
                DataRow[] dr_h1 = dtDays.Select("TermCode = 11");
                DataRow[] dr_h2 = dtDays.Select("TermCode = 12");
                DataRow[] dr_h3 = dtDays.Select("TermCode = 13");
                DataRow[] dr_h4 = dtDays.Select("TermCode = 14");
                DataRow[] dr_h5 = dtDays.Select("TermCode = 15");
                DataRow[] dr_h6 = dtDays.Select("TermCode = 16");
                this.end_day_1 = Convert.ToInt32(dr_h1[0]["DayNumber"]);
                this.end_day_2 = Convert.ToInt32(dr_h2[0]["DayNumber"]);
                this.end_day_3 = Convert.ToInt32(dr_h3[0]["DayNumber"]);
                this.end_day_4 = Convert.ToInt32(dr_h4[0]["DayNumber"]);
                this.end_day_5 = Convert.ToInt32(dr_h5[0]["DayNumber"]);
                this.end_day_6 = Convert.ToInt32(dr_h6[0]["DayNumber"]);
                updTable = "UPDATE " + endingDaysTable + " SET Value = " + this.end_day_1 + " WHERE LineNumber = 1;" +
                    "UPDATE " + endingDaysTable + " SET Value = " + this.end_day_2 + " WHERE LineNumber = 3;" +
                    "UPDATE " + endingDaysTable + " SET Value = " + this.end_day_3 + " WHERE LineNumber = 4;" +
                    "UPDATE " + endingDaysTable + " SET Value = " + this.end_day_4 + " WHERE LineNumber = 5;" +
                    "UPDATE " + endingDaysTable + " SET Value = " + this.end_day_5 + " WHERE LineNumber = 7;" +
                    "UPDATE " + endingDaysTable + " SET Value = " + this.end_day_6 + " WHERE LineNumber = 8;";
                break;
            case ((int)TermTypes.Summer):
                iTermCode = Convert.ToInt32(rbl_Summer.SelectedItem.Value);
                DataRow[] dr_r = dtDays.Select("TermCode = 35");
                this.end_day_1 = Convert.ToInt32(dr_r[0]["DayNumber"]);
                updTable = "UPDATE " + endingDaysTable + " SET Value = " + this.end_day_1 + " WHERE LineNumber = 9;";
                break;
        }

        // Runs all the UPDATE statements built above as one transaction. If the term type matched
        // no case, updTable is still an empty string.
        DataAccess.RunNonQueryTransaction(updTable);

        //-------------------------------------------------------------------------------------------
        //  Get the design from the table in the database. 
        //-------------------------------------------------------------------------------------------

        string designName = lbox_DesignForms.SelectedValue;
        // The name is cleaned, then backslashes and single quotes are doubled so that it stays
        // inside the quoted SQL literal below. Backslashes are doubled first so the quote step
        // adds none of its own.
        designName = Common_thread_safe.StringCleaner(designName);
        designName = designName.Replace("\\", "\\\\").Replace("'", "''");

        string tmpTable = "Templates_StandardsBenchmarkForms";
        DataTable dtTemplate = DataAccess.RunSqlQuerywithDataTable("SELECT Content FROM " + tmpTable + " " +
            "WHERE Name = '" + designName + "';");

        string xmlString = "";
        try
        {
            // Rows[0] throws when no template has this name, which lands in the catch below; the
            // stored bytes are converted from ISO-8859-1 to UTF-8 and decoded, so each stored byte
            // becomes one Latin-1 character.
            byte[] valueBytes = (byte[])dtTemplate.Rows[0]["content"];
            valueBytes = Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, valueBytes);
            xmlString = Encoding.UTF8.GetString(valueBytes);
        }
        catch (Exception ex)
        {
            // Shows the exception text in a browser alert and returns before any PDF or temp file
            // is created.
            ScriptManager.RegisterClientScriptBlock(HttpContext.Current.Handler as Page, typeof(Page), "alertScript",
            "<script language='javascript'>alert('There was an error in the processing of this page. " + ex.Message + "'); </script>", false);
            return;
        }

        XmlDocument doc = new XmlDocument();
        // A null resolver stops the XmlDocument from fetching any external DTD or entity named in
        // the stored template.
        doc.XmlResolver = null;
        doc.LoadXml(xmlString);
        XmlNodeList nodes = doc.GetElementsByTagName("FormItem");
        XmlNodeList mailingLabel = doc.GetElementsByTagName("MailingLabel");
        XmlNodeList orientation = doc.GetElementsByTagName("PageOrientation");
        XmlNodeList paperSize = doc.GetElementsByTagName("FormSize");

        // Each FormItem is sent to one handler, chosen by its "type" attribute; items without that
        // attribute are skipped. Image and student-photo items go through ProcessText, and any
        // type not listed goes to ProcessSnBInfoNodes.
        foreach (XmlNode node in nodes)
        {
            XmlAttributeCollection attrs = node.Attributes;
            if (attrs.Count != 0)
            {
                foreach (XmlAttribute attr in attrs)
                {
                    if (attr.Name == "type")
                    {
                        switch (attr.Value)
                        {
                            case "Line": this.ProcessLine(node); break;
                            case "Rectangle": this.ProcessRectangle(node); break;
                            case "Text": this.ProcessText(node); break;
                            case @"<<Image>>": this.ProcessText(node); break;
                            case @"<<Student Photo>>": this.ProcessText(node); break;
                            default: this.ProcessSnBInfoNodes(node); break;
                        }
                    }
                }
            }
        }

        string pdfOrientation = "Portrait";
        // If the design has several PageOrientation elements, the last one wins; an empty value
        // falls back to Portrait.
        foreach (XmlNode node in orientation)
        {
            pdfOrientation = node.InnerText == "" ? "Portrait" : node.InnerText;
        }
        string pdfPaperSize = "Letter";
        foreach (XmlNode node in paperSize)
        {
            pdfPaperSize = node.InnerText == "" ? "Letter" : node.InnerText;
        }
        // The page's paper-size choice overrides the design's FormSize only when it is exactly
        // Legal or Letter; any other selection keeps the template's value.
        if (rblPaperSize.SelectedValue.Equals("Legal"))
        {
            pdfPaperSize = "Legal";
        }
        else if (rblPaperSize.SelectedValue.Equals("Letter"))
        {
            pdfPaperSize = "Letter";
        }

        // From here on, the term type is forced to Quarters and the term code to 7, whatever was
        // selected above; both the cumulative GPA lookup and the course term filter use these
        // values.
        iTermType = (int)TermTypes.Quarters;
        iTermCode = 7;

        #region Add columns to the _dtAttendance table. 

        // Adds one Double column per term of every term type, plus Summer and Total, keyed by
        // StuRefNum and RowName, so that one table can hold attendance for whichever term type is
        // in use.
        DataColumn column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int64");
        column.ColumnName = "StuRefNum";
        this._dtAttendance.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "RowName";
        this._dtAttendance.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "Sem1";
        this._dtAttendance.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "Sem2";
        this._dtAttendance.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "Qtr1";
        this._dtAttendance.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "Qtr2";
        this._dtAttendance.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "Qtr3";
        this._dtAttendance.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "Qtr4";
        this._dtAttendance.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "Tri1";
        this._dtAttendance.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "Tri2";
        this._dtAttendance.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "Tri3";
        this._dtAttendance.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "Hex1";
        this._dtAttendance.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "Hex2";
        this._dtAttendance.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "Hex3";
        this._dtAttendance.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "Hex4";
        this._dtAttendance.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "Hex5";
        this._dtAttendance.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "Hex6";
        this._dtAttendance.Columns.Add(column);


        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "Summer";
        this._dtAttendance.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "Total";
        this._dtAttendance.Columns.Add(column);

        #endregion

        #region Build the ending days of terms

        DataTable dt_ending_days = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Value " +
            "FROM " + endingDaysTable + ";");
        // Fewer than eight rows only raises a prompt; processing carries on with whatever rows
        // exist, and term ends with no row keep their current field values.
        int must_have_recs = 8;
        if (dt_ending_days.Rows.Count < must_have_recs)
        {
            SqlGenericFunctions.PromptProgrammer("Not enough records in table " + endingDaysTable + ". Has " + dt_ending_days.Rows.Count + " but should have " + must_have_recs + ".");
        }

        int count_recs = dt_ending_days.Rows.Count;

        for (int i = 0; i < dt_ending_days.Rows.Count; i++)
        {
            short ln = Convert.ToInt16(dt_ending_days.Rows[i]["LineNumber"]);
            short day_num = Convert.ToInt16(dt_ending_days.Rows[i]["Value"]);

            if (ln == 1)
            {
                // Each GetValidatedEndDay call gets the previous end day of the same term type (0
                // for the first term) together with this row's day number, and its validation flag
                // for that type by reference.
                this.end_day_hex_1 = GetValidatedEndDay(0, day_num, ref this.continue_validating_hex);
            }
            else if (ln == 2)
            {
                this.end_day_qtr_1 = GetValidatedEndDay(0, day_num, ref this.continue_validating_qtr);
            }
            else if (ln == 3)
            {
                this.end_day_tri_1 = GetValidatedEndDay(0, day_num, ref this.continue_validating_tri);
                this.end_day_hex_2 = GetValidatedEndDay(this.end_day_hex_1, day_num, ref this.continue_validating_hex);
            }
            else if (ln == 4)
            {
                this.end_day_sem_1 = GetValidatedEndDay(0, day_num, ref this.continue_validating_sem);
                // The previous-term argument is read from the field set for a lower line number.
                // The query has no ORDER BY, so that field holds this run's value only if its row
                // was read first.
                this.end_day_qtr_2 = GetValidatedEndDay(this.end_day_qtr_1, day_num, ref this.continue_validating_qtr);
                this.end_day_hex_3 = GetValidatedEndDay(this.end_day_hex_2, day_num, ref this.continue_validating_hex);
            }
            else if (ln == 5)
            {
                this.end_day_tri_2 = GetValidatedEndDay(this.end_day_tri_1, day_num, ref this.continue_validating_tri);
                this.end_day_hex_4 = GetValidatedEndDay(this.end_day_hex_3, day_num, ref this.continue_validating_hex);
            }
            else if (ln == 6)
            {
                this.end_day_qtr_3 = GetValidatedEndDay(this.end_day_qtr_2, day_num, ref this.continue_validating_qtr);
            }
            else if (ln == 7)
            {
                this.end_day_hex_5 = GetValidatedEndDay(this.end_day_hex_4, day_num, ref this.continue_validating_hex);
            }
            else if (ln == 8)
            {
                this.end_day_sem_2 = GetValidatedEndDay(this.end_day_sem_1, day_num, ref this.continue_validating_sem);
                this.end_day_qtr_4 = GetValidatedEndDay(this.end_day_qtr_3, day_num, ref this.continue_validating_qtr);
                this.end_day_tri_3 = GetValidatedEndDay(this.end_day_tri_2, day_num, ref this.continue_validating_tri);
                this.end_day_hex_6 = GetValidatedEndDay(this.end_day_hex_5, day_num, ref this.continue_validating_hex);
            }
            else if (ln == 9)
            {
                // Summer has no earlier term, so its own current field value is passed in as the
                // previous end day.
                this.end_day_summer = GetValidatedEndDay(this.end_day_summer, day_num, ref this.continue_validating_summer);
            }
        }

        #endregion

        //Get the cum fields. 
        Lic_Specs.GetCumInfoGPATerm(iTermCode, client);

        // Turns the forced term code into a list of term codes for the SQL IN clause, which limits
        // course sections to those terms.
        string whereString02 = "AND cs.TermCode IN (" + ScheduleUtils_thread_safe.GetTermListNumsFromTermType(iTermCode) + ")";

        #region Add columns to the _dtStudentMain table. 

        // Holds one row per student with the header values for the form; the GPA, credit and rank
        // columns are strings, so they can carry text that is already formatted.
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int64");
        column.ColumnName = "StuRefNum";
        this._dtStudentMain.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "StudentName";
        this._dtStudentMain.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int64");
        column.ColumnName = "StudentID";
        this._dtStudentMain.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "StudentGrade";
        this._dtStudentMain.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "TermGPA";
        this._dtStudentMain.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "CumGPA";
        this._dtStudentMain.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "YearGPA";
        this._dtStudentMain.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "GradCredits";
        this._dtStudentMain.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "ClassRank";
        this._dtStudentMain.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "AdvisorName";
        this._dtStudentMain.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "HonorRollName";
        this._dtStudentMain.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "ContactName";
        this._dtStudentMain.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "ContactAddress1";
        this._dtStudentMain.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "ContactAddress2";
        this._dtStudentMain.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "GradCredAtt";
        this._dtStudentMain.Columns.Add(column);

        //#16860, 5/15/2013, Add CumGradePts as new column. 
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "CumGradePts";
        this._dtStudentMain.Columns.Add(column);

        #endregion

        // Loads the building's comment-number-to-text pairs in one query, so that comments can be
        // matched in memory instead of one query per course.
        DataTable dt_comments = DataAccess.RunSqlQuerywithDataTable("SELECT CommentNumber, Comment " +
                    "FROM " + sysInfoComments + ";");

        // Returns one row per student course grade. The SPACE(2), SPACE(40) and 0 columns are
        // empty slots, present so that grade names, exam grades and comment text can be written
        // into this DataTable later without changing its schema. Sections with TermCode 0 or null,
        // or Period 255 or null, are excluded, and rows are ordered by StuRefNum so that each
        // student's courses are grouped.
        string query = "SELECT s.StuRefnum, CAST(sg.StuRefNum AS SIGNED) AS StuRefNum "
            + ", c.CourseNum , c.CourseName , c.Weight , c.GradCreditVal , c.GpaVal , c.CourseTermType , c.GradingSchemeID , c.IsReportCard "
            + ", c.IsTermExam , c.IsHonorRoll , c.GradingScale "
            + ", cs.SectionID , cs.Period , cs.TermCode , t.Teacher "
            + ", gs.IsYearSem1Gr , gs.IsTermGrade , gs.IsSubTerm1Gr , gs.IsSubTerm2Gr , gs.IsSubTerm3Gr , gs.Divisor "
            + ", sg.ExamGrade , SPACE(2) AS ExamGradeName "
            + ", 0 AS Qtr1ExamGrade , SPACE(2) AS Qtr1ExamGradeName , sg.Qtr1Grade , SPACE(2) AS Qtr1GradeName "
            + ", 0 AS Qtr2ExamGrade , SPACE(2) AS Qtr2ExamGradeName , sg.Qtr2Grade , SPACE(2) AS Qtr2GradeName "
            + ", 0 AS Qtr3ExamGrade , SPACE(2) AS Qtr3ExamGradeName , sg.Qtr3Grade , SPACE(2) AS Qtr3GradeName "
            + ", 0 AS Qtr4ExamGrade , SPACE(2) AS Qtr4ExamGradeName , sg.Qtr4Grade , SPACE(2) AS Qtr4GradeName "
            + ", 0 AS Sem1ExamGrade , SPACE(2) AS Sem1ExamGradeName , sg.Sem1Grade , SPACE(2) AS Sem1GradeName "
            + ", 0 AS Sem2ExamGrade , SPACE(2) AS Sem2ExamGradeName , sg.Sem2Grade , SPACE(2) AS Sem2GradeName "
            + ", 0 AS Tri1ExamGrade , SPACE(2) AS Tri1ExamGradeName , sg.Tri1Grade , SPACE(2) AS Tri1GradeName "
            + ", 0 AS Tri2ExamGrade , SPACE(2) AS Tri2ExamGradeName , sg.Tri2Grade , SPACE(2) AS Tri2GradeName "
            + ", 0 AS Tri3ExamGrade , SPACE(2) AS Tri3ExamGradeName , sg.Tri3Grade , SPACE(2) AS Tri3GradeName "
            + ", 0 AS Hex1ExamGrade , SPACE(2) AS Hex1ExamGradeName , sg.Hex1Grade , SPACE(2) AS Hex1GradeName "
            + ", 0 AS Hex2ExamGrade , SPACE(2) AS Hex2ExamGradeName , sg.Hex2Grade , SPACE(2) AS Hex2GradeName "
            + ", 0 AS Hex3ExamGrade , SPACE(2) AS Hex3ExamGradeName , sg.Hex3Grade , SPACE(2) AS Hex3GradeName "
            + ", 0 AS Hex4ExamGrade , SPACE(2) AS Hex4ExamGradeName , sg.Hex4Grade , SPACE(2) AS Hex4GradeName "
            + ", 0 AS Hex5ExamGrade , SPACE(2) AS Hex5ExamGradeName , sg.Hex5Grade , SPACE(2) AS Hex5GradeName "
            + ", 0 AS Hex6ExamGrade , SPACE(2) AS Hex6ExamGradeName , sg.Hex6Grade , SPACE(2) AS Hex6GradeName "
            + ", 0 AS SummerExamGrade , SPACE(2) AS SummerExamGradeName , sg.SummerGrade , SPACE(2) AS SummerGradeName "
            + ", 0 AS YearExamGrade , SPACE(2) AS YearExamGradeName , sg.YearGrade , SPACE(2) AS YearGradeName "
            + ", sg.TermComment , SPACE(40) AS TheComment "

            + ", IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride "
            + ", IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride "
            + ", sg.Qtr2GradeMid , sg.Qtr4GradeMid "

            + "FROM " + studentTable + " s JOIN " + scheduleGradesTable + " sg ON s.StuRefNum = sg.StuRefNum "
            + "JOIN " + courseSectionsTable + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections "
            + "JOIN " + coursesTable + " c ON c.CourseNum = cs.CourseNum "
            + "LEFT JOIN " + sysInfoTeachersTable + " t ON t.TeacherNumber = cs.Teacher "
            + "JOIN " + staticGradingSchemes + " gs ON gs.GradingSchemeID = c.GradingSchemeID "
            + "WHERE s.DbBuildingNumber = " + locNum + " AND cs.TermCode<>0 AND cs.TermCode IS NOT NULL AND cs.Period<>255 AND cs.Period IS NOT NULL "
            + studentfilter + whereString02 + "ORDER BY s.StuRefNum;";
        this.dt_course_info = DataAccess.RunSqlQuerywithDataTable(query);

        // Builds the attendance query for the same building and student filter. Kindergarten
        // students (grade 0) keep their KindergartenGroup and all other students get 0 in that
        // column.
        Attendance.CalcAttendanceSpecialDays("SELECT s.StuRefNum , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , a.DayNumber , a.AmCode , a.PmCode " +
                        "FROM " + studentTable + " s JOIN " + attendanceTable + " a ON s.StuRefNum = a.StuRefNum " +
                        "WHERE s.DbBuildingNumber = " + locNum + " AND s.IncludeInAttendance = " + 1 + " " + studentfilter + ";");

        DataTable dt_asum = new DataTable();

        // Result definitions are loaded only when the building is licensed for standards and
        // benchmarks; otherwise dt_asum stays an empty table. Cutoffs are sorted from highest to
        // lowest within each subject area.
        if (Lic_Specs.CurrentBuildingSpecs().lic_StdsAndBenchmarks)
        {
            string SB_ResultDefs = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");
            dt_asum = DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID , ID , Cutoff AS CutoffMod " +
                "FROM " + SB_ResultDefs + " ORDER BY SubjectAreaID, Cutoff DESC;");
        }

        string finalName = "Standards_Benchmarks_Form.pdf";

        Document doc_pdf;
        Document final_pdf;

        // Only an exact "Legal" gives legal pages; any other size string falls back to letter.
        if (pdfPaperSize == "Legal")
        {
            doc_pdf = new Document(PageSize.LEGAL);
            final_pdf = new Document(PageSize.LEGAL);
        }
        else
        {
            doc_pdf = new Document(PageSize.LETTER);
            final_pdf = new Document(PageSize.LETTER);
        }

        // GetTempFileName creates an empty file with a unique name; the FileStream below opens it
        // with FileMode.Create, which truncates it before the PDF is written.
        string tempFile = System.IO.Path.GetTempFileName();

        if (pdfOrientation == "Landscape")
        {
            if (pdfPaperSize == "Legal")
            {
                doc_pdf.SetPageSize(PageSize.LEGAL.Rotate());
                final_pdf.SetPageSize(PageSize.LEGAL.Rotate());
            }
            else
            {
                doc_pdf.SetPageSize(PageSize.LETTER.Rotate());
                final_pdf.SetPageSize(PageSize.LETTER.Rotate());
            }
        }

        System.IO.FileStream fs = new System.IO.FileStream(tempFile, System.IO.FileMode.Create);
        // Only final_pdf is tied to a writer and the temp file, so content reaches the download
        // only through final_pdf; doc_pdf is only given a page size here.
        PdfWriter writer = PdfWriter.GetInstance(final_pdf, fs);

        // Gets the descent of 8-point Arial (the distance it reaches below the baseline) from the
        // base font behind the class's current-font helper.
        BaseFont baseHelv = this.GetCurrentFont("Arial", 8, false, false, false).GetCalculatedBaseFont(false);
        float descent = baseHelv.GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 8f);

        LineSeparator linebreak = new LineSeparator();
        // A negative offset places the separator rule a little below the text line it follows.
        linebreak.Offset = -6;

        License_Specs_thread_safe bldgSpecs = Lic_Specs.CurrentBuildingSpecs();

        //address line 1
        string schoolNameCityStateZip = Lic_Specs.CurrentBuildingSpecs().lic_City + " " +
            Lic_Specs.CurrentBuildingSpecs().lic_State + "  " +
            Lic_Specs.CurrentBuildingSpecs().lic_Zip;


        //string for school year
        string strSchoolYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" +
            (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();

        //string for printed date string
        string strPrintDate = (DateTime.Now.Date.Month.ToString()) + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();

        //Get the standards and benchmarks. 
        if (Lic_Specs.CurrentBuildingSpecs().lic_StdsAndBenchmarks)
        {
            // Whole standards and benchmarks tables are loaded once; CaseSensitive makes their
            // Select filters and string comparisons match letter case exactly.
            string query_so = "SELECT * FROM " + standardsTable + ";";
            this._dtStandardsDesc = DataAccess.RunSqlQuerywithDataTable(query_so);
            this._dtStandardsDesc.CaseSensitive = true;
            string query_bo = "SELECT * FROM " + benchmarksTable + ";";
            this._dtBenchmarksDesc = DataAccess.RunSqlQuerywithDataTable(query_bo);
            this._dtBenchmarksDesc.CaseSensitive = true;
        }

        final_pdf.Open();

        // The form is built for student and family reference "0" rather than for any student
        // looked up from the data above.
        _stuRefNum = "0";
        _famRefNum = "0";

        if (Lic_Specs.CurrentBuildingSpecs().lic_StdsAndBenchmarks)
        {
            this.GetStandardBenchmarkResultID(_stuRefNum);
        }

        final_pdf.Open();

        // CreatePDF draws the form into the open document and returns the document to use from
        // here on, which replaces the local reference.
        final_pdf = this.CreatePDF(final_pdf, writer);

        final_pdf.NewPage();

        // Closing the document finishes the PDF in the temp file; this has to happen before the
        // file is read back into the response.
        final_pdf.Close();

        System.IO.FileInfo pdfFile = new System.IO.FileInfo(tempFile);

        // Clear drops any page markup already buffered, so that the response body holds only the
        // PDF bytes.
        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + finalName);
        HttpContext.Current.Response.ContentType = "application/pdf";

        HttpContext.Current.Response.WriteFile(pdfFile.FullName);

        // The file is flushed to the client before Delete, so removing the temp file does not cut
        // off the download.
        HttpContext.Current.Response.Flush();
        pdfFile.Delete();

        // Response.End stops the page by throwing ThreadAbortException, so no normal page
        // rendering is added after the PDF.
        HttpContext.Current.Response.End();

    }

}
