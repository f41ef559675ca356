/*
 * Resolves placeholder tokens from report template nodes into per-student text for a printed
 * standards and benchmark form. GetDisplayText is the dispatcher: it reads a node's Type token and
 * routes it to a lookup against student, attendance, course, standards and benchmark, test,
 * health, custom-field, sibling or enrollment-history data. Most lookups filter in-memory tables
 * held in fields and keyed by the _stuRefNum field, so that field and the tables must be filled
 * before a token is resolved. Custom fields, siblings and enrollment history load their DataSet on
 * first use and reuse it for every later student; test, health and end-day lookups query the
 * database on each call. Unrecognised tokens come back wrapped in parentheses.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using iTextSharp.tool.xml;
using iTextSharp.tool.xml.exceptions;
using iTextSharp.tool.xml.html;
using iTextSharp.tool.xml.parser;
using iTextSharp.tool.xml.pipeline.css;
using iTextSharp.tool.xml.pipeline.html;
using iTextSharp.tool.xml.pipeline.end;
using Telerik.Web.UI;

public partial class print_Student_standards_benchmark_forms_output : System.Web.UI.Page
{
    private ArrayList arrLines = new ArrayList();
    private ArrayList arrRectangles = new ArrayList();
    private ArrayList arrMailingLabel = new ArrayList();
    private ArrayList arrText = new ArrayList();
    private ArrayList arrStuInfo = new ArrayList();
    private ArrayList arrContacts = new ArrayList();
    private ArrayList arrContactTypes = new ArrayList();
    /// <summary>
    /// Student rows read by GetDisplayString; each token names one of its columns, and rows are
    /// matched on StuRefNum.
    /// </summary>
    private System.Data.DataTable _dtStudents = new System.Data.DataTable();
    /// <summary>
    /// Table 0 is scanned by GetSiblings and must carry StuRefNum, FamRefNum and RecordType
    /// columns.
    /// </summary>
    private System.Data.DataSet _dsContacts = new System.Data.DataSet();
    private System.Data.DataTable _dtStudentMain = new System.Data.DataTable();
    /// <summary>
    /// Attendance counts read by GetAttendanceField: RowName says which count a row holds, and each
    /// term has its own column.
    /// </summary>
    private System.Data.DataTable _dtAttendance = new System.Data.DataTable();
    /// <summary>
    /// Standard results, filtered and sorted through DefaultView by GetStdBenValue; the Desc table
    /// beside it supplies the Name shown for a standard.
    /// </summary>
    private System.Data.DataTable _dtStandards = new System.Data.DataTable();
    /// <summary>
    /// Benchmark results, filtered the same way as _dtStandards but with benchmark group and
    /// benchmark IDs added; names come from _dtBenchmarksDesc.
    /// </summary>
    private System.Data.DataTable _dtBenchmarks = new System.Data.DataTable();
    private System.Data.DataTable _dtStandardsDesc = new System.Data.DataTable();
    private System.Data.DataTable _dtBenchmarksDesc = new System.Data.DataTable();
    /// <summary>
    /// Empty until GetCustomField first runs; after that it holds every row of the building's
    /// custom field table, not just the current student's.
    /// </summary>
    private System.Data.DataSet _dsCustomStuData = new System.Data.DataSet();
    /// <summary>
    /// Loaded once by GetSiblings: table 0 holds student names and grades, table 1 holds lunch
    /// status.
    /// </summary>
    private DataSet _dsSiblings = new DataSet();
    private System.Data.DataSet _dsAttendence = new System.Data.DataSet();
    /// <summary>
    /// Loaded once by GetIowaEnrollmentHistory, newest SequenceID first, so the first row found for
    /// a student is the latest one.
    /// </summary>
    private DataSet _dsIowaEnrollmentHistory = new DataSet();
    private System.Data.DataTable dt_Forms_Templates = new System.Data.DataTable();
    /// <summary>
    /// Passed by ref to GetValidatedEndDay; once a term set fails its ordering check, the flag
    /// stays false and later calls for that set return 0.
    /// </summary>
    bool continue_validating_sem = true;
    bool continue_validating_qtr = true;
    bool continue_validating_tri = true;
    bool continue_validating_hex = true;
    bool continue_validating_smr = true;
    static string[] termNames_dummy = new string[37];
    // **************************************************
    // consolidated time control period name list
    // **************************************************
    static string[] condTermNames = new string[37]; // an array of string data fields in which to store the term names
    static string[] yearCondTermNames_dummy = new string[37];


    /// <summary>
    /// Each case maps one token to its source; a token with no case is echoed back in parentheses,
    /// e.g. "&lt;&lt;Foo&gt;&gt;" becomes "(&lt;&lt;Foo&gt;&gt;)".
    /// </summary>
    protected string GetDisplayText(VelleLor.SnBReportNodes stunode)
    {
        string theStr = stunode.Type;
        int intBeg = 0;
        // A custom field token carries its field number, e.g. "<<Custom Field 12>>" is stripped to
        // "12", giving intBeg 12, and theStr is then normalised so a single case below handles
        // every field number.
        if (theStr.IndexOf("<<Custom Field ") == 0)
        {
            theStr = theStr.Replace("<<Custom Field ", "");
            theStr = theStr.Replace(">>", "");
            try
            {
                intBeg = Convert.ToInt32(theStr);
            }
            catch (Exception ex)
            {
                // A non-numeric number only raises a browser alert; intBeg stays 0 and the lookup
                // still runs for field 0.
                ScriptManager.RegisterClientScriptBlock(HttpContext.Current.Handler as Page, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error in the processing of this page. " + ex.Message + "'); </script>", false);
            }
            theStr = "<<Custom Field>>";
        }

        string rtnStr = "";

        switch (theStr)
        {
            case "<<Current Date>>":
                rtnStr = DateTime.Now.ToShortDateString();
                break;
            case "<<School Year>>":
                rtnStr = PrireTia.Common.GetTwoPartSchoolYear();
                break;
            case "<<Student ID>>":
                rtnStr = this.GetDisplayString("StudentID");
                break;
            case "<<Name (L,F)>>":
                rtnStr = this.GetDisplayString("LFName");
                break;
            case "<<Name (L,FM)>>":
                rtnStr = this.GetDisplayString("LFMName");
                break;
            case "<<Legal Name>>":
                rtnStr = this.GetDisplayString("LegalName");
                break;
            case "<<Grade>>":
                rtnStr = this.GetDisplayString("GradeName");
                break;
            case "<<Sex>>":
                rtnStr = this.GetDisplayString("Sex");
                break;
            case "<<Locker>>":
                rtnStr = this.GetDisplayString("Locker");
                break;
            case "<<Bus #>>":
                rtnStr = this.GetDisplayString("Bus");
                break;
            case "<<Birth Date>>":
                rtnStr = this.GetDisplayString("BirthDate");
                break;
            case "<<Soc Sec #>>":
                rtnStr = this.GetDisplayString("SSN");
                break;
            case "<<State ID>>":
                rtnStr = this.GetDisplayString("StateID");
                break;
            case "<<Building #>>":
                rtnStr = this.GetDisplayString("Building");
                break;
            case "<<Resident Dist>>":
                // For buildings licensed in IA, district and county come from the latest
                // enrollment history row instead of the student table.
                if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
                    rtnStr = GetIowaEnrollmentHistory("ResidentDistrict");
                else
                    rtnStr = this.GetDisplayString("ResidentDist");
                break;
            case "<<Height>>":
                rtnStr = this.GetHealthDisplayString("Height");
                break;
            case "<<Weight>>":
                rtnStr = this.GetHealthDisplayString("Weight");
                break;
            case "<<Advisor>>":
                rtnStr = this.GetDisplayString("Advisor");
                break;
            case "<<Advisor Email>>":
                rtnStr = this.GetDisplayString("AdvisorEmail");
                break;
            case "<<County>>":
                if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
                    rtnStr = GetIowaEnrollmentHistory("ResidentCounty");
                else
                    rtnStr = this.GetDisplayString("County");
                break;
            // All six standard and benchmark tokens share one lookup, which uses node.Type to
            // choose the table and the value returned.
            case "<<Benchmark>>":
                rtnStr = GetStdBenValue(stunode);
                break;
            case "<<Benchmark Result>>":
                rtnStr = GetStdBenValue(stunode);
                break;
            case "<<Benchmark Comment>>":
                rtnStr = GetStdBenValue(stunode);
                break;
            case "<<Standard>>":
                rtnStr = GetStdBenValue(stunode);
                break;
            case "<<Standard Result>>":
                rtnStr = GetStdBenValue(stunode);
                break;
            case "<<Standard Comment>>":
                rtnStr = GetStdBenValue(stunode);
                break;
            case "<<Course Name>>":
                rtnStr = GetClassNameDisplayText(stunode);
                break;
            // Teacher, grade and comment tokens share one lookup, which branches on node.Type.
            case "<<Course Teacher>>":
                rtnStr = GetClassGradeDisplayText(stunode);
                break;
            case "<<Course Grade>>":
                rtnStr = GetClassGradeDisplayText(stunode);
                break;
            case "<<Course Comment>>":
                rtnStr = GetClassGradeDisplayText(stunode);
                break;
            case "<<Attendance>>":
                // The node's absent, excused and term choices choose the attendance row and
                // column.
                rtnStr = GetAttendanceField(stunode.AttAbsChoice, stunode.AttExcChoice, stunode.AttTerm);
                break;
            case "<<Custom Field>>":
                rtnStr = GetCustomField(intBeg);
                break;
            case "<<Test Name>>":
                rtnStr = GetTestNameString(stunode);
                break;
            case "<<Test Score>>":
                rtnStr = GetTestNameString(stunode);
                break;
            case "<<Siblings>>":
                rtnStr = GetSiblings();
                break;
            default:
                rtnStr = "(" + theStr + ")";
                break;
        }

        return rtnStr;
    }

    protected string GetAttendanceField(string abschc, string excchc, string term)
    {
        string col = "";
        string att = "";
        string strRtn = "";


        // The absence choice and the excuse choice together give the RowName, e.g. "Tardy" with
        // "Unex" gives 'Tdy Un'; a pair with no case leaves col empty, so no row matches and "" is
        // returned.
        switch (abschc)
        {
            case "Absent":
                switch (excchc)
                {
                    case "Exc":
                        col = "Abs Ex";
                        break;
                    case "Unex":
                        col = "Abs Un";
                        break;
                    case "Both":
                        col = "AbsTtl";
                        break;
                }
                break;
            case "Tardy":
                switch (excchc)
                {
                    case "Exc":
                        col = "Tdy Ex";
                        break;
                    case "Unex":
                        col = "Tdy Un";
                        break;
                    case "Both":
                        col = "TdyTot";
                        break;
                }
                break;
            case "Present":
                col = "Present";
                break;
        }

        // The term code gives the column, e.g. "Q2" gives "Qtr2" and "Yr" gives "Total"; whenever
        // a row matches, the code must be one of these, because the column is read by this name.
        switch (term)
        {
            case "S1":
                strRtn = "Sem1";
                break;
            case "S2":
                strRtn = "Sem2";
                break;
            case "Q1":
                strRtn = "Qtr1";
                break;
            case "Q2":
                strRtn = "Qtr2";
                break;
            case "Q3":
                strRtn = "Qtr3";
                break;
            case "Q4":
                strRtn = "Qtr4";
                break;
            case "T1":
                strRtn = "Tri1";
                break;
            case "T2":
                strRtn = "Tri2";
                break;
            case "T3":
                strRtn = "Tri3";
                break;
            case "H1":
                strRtn = "Hex1";
                break;
            case "H2":
                strRtn = "Hex2";
                break;
            case "H3":
                strRtn = "Hex3";
                break;
            case "H4":
                strRtn = "Hex4";
                break;
            case "H5":
                strRtn = "Hex5";
                break;
            case "H6":
                strRtn = "Hex6";
                break;
            case "Smr":
                strRtn = "Summer";
                break;
            case "Yr":
                strRtn = "Total";
                break;
        }

        DataView dv = new DataView(_dtAttendance);

        // _stuRefNum is placed unquoted in the filter, so it must be numeric text.
        dv.RowFilter = "StuRefNum=" + _stuRefNum + " AND RowName='" + col + "'";

        if (dv.Count > 0)
        {
            // If more than one row matches, the last one read wins.
            foreach (DataRowView drv in dv)
            {
                att = drv.Row[strRtn].ToString();
            }
        }

        return att;
    }

    /// <summary>
    /// Returns the DataField of the current student's row for the given field number, or "" when
    /// there is none; the last matching row wins.
    /// </summary>
    protected string GetCustomField(int fieldNum)
    {
        string cfStr = "";
        // The whole table is loaded only on the first call and is then scanned row by row on every
        // call.
        if (_dsCustomStuData.Tables.Count == 0)
        {
            String firstTable = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_StudentData");
            String query = "SELECT * FROM " + firstTable + ";";
            string[] st = { firstTable };
            string[] sq = { query };
            _dsCustomStuData = TelmeLio.DataAccess.RunSqlQuerywithDataSet(sq, st);
        }
        foreach (System.Data.DataRow row in _dsCustomStuData.Tables[0].Rows)
        {
            if (row["StuRefNum"].ToString() == _stuRefNum)
            {
                if (Convert.ToInt32(row["CustomFieldNum"]) == fieldNum)
                {
                    cfStr = row["DataField"].ToString();
                }
            }
        }

        return cfStr;
    }

    /// <summary>
    /// Builds a newline-separated list of the current student's siblings in three passes: collect
    /// the student's family refs, collect the other students in those families, then format each
    /// one from the sibling tables.
    /// </summary>
    protected string GetSiblings()
    {
        string str = "";
        string currFamRef = "";
        System.Collections.ArrayList famTmp = new System.Collections.ArrayList();
        System.Collections.ArrayList stuTmp = new System.Collections.ArrayList();

        // Only a repeat of the family ref just seen is skipped, so a family ref that comes back
        // after a different one is added again; the second pass tolerates this because it checks
        // each sibling before adding.
        foreach (DataRow drow in _dsContacts.Tables[0].Rows)
        {
            if (drow["StuRefNum"].ToString() == _stuRefNum) // only containts local students
            {
                if (drow["RecordType"].ToString() == "1")    // only the student directly
                {
                    if (drow["FamRefNum"].ToString() != currFamRef) // store all their fam refs in an ArrayList
                    {
                        currFamRef = drow["FamRefNum"].ToString();
                        famTmp.Add(currFamRef);
                    }
                }
            }
        }

        // Collects each other student (RecordType "1") of the gathered families once, checking
        // stuTmp with a linear search before adding.
        foreach (String famnum in famTmp)
        {
            foreach (DataRow drow in _dsContacts.Tables[0].Rows)
            {
                if (famnum == drow["FamRefNum"].ToString())
                {
                    if (drow["RecordType"].ToString() == "1")
                    {
                        if (drow["StuRefNum"].ToString() != _stuRefNum)
                        {
                            // Store each other student of the same family only once for processing in the next step.
                            if (stuTmp.Count == 0)
                            {
                                stuTmp.Add(drow["StuRefNum"].ToString());
                            }
                            else
                            {
                                Boolean found = false;
                                foreach (String sib in stuTmp)
                                {
                                    if (sib == drow["StuRefNum"].ToString())
                                    {
                                        found = true;
                                    }
                                }

                                if (!found)
                                {
                                    stuTmp.Add(drow["StuRefNum"].ToString());
                                }
                            }
                        }
                    }
                }
            }
        }

        // Both sibling tables are loaded only once and then kept for every later student on this
        // page instance.
        if (_dsSiblings.Tables.Count == 0)
        {
            String firstTablename = SqlTableDefinitions.GetAYearTablename("Students");
            String secondTablename = SqlTableDefinitions.GetAYearTablename("StudentLunch");

            String query = "Select StuRefNum, Grade, LastName, FirstName, MiddleName, SuffixName  From " + firstTablename + ";";
            String query1 = "Select StuRefNum, LunchStatus From " + secondTablename + ";";

            string[] sqlTableNames = { firstTablename, secondTablename };
            string[] arSqlQuery = { query, query1 };
            _dsSiblings = TelmeLio.DataAccess.RunSqlQuerywithDataSet(arSqlQuery, sqlTableNames);
        }

        foreach (string rem in stuTmp)
        {
            //Check to see if sibling is a former student
            Boolean cnt = true;
            // A sibling with any lunch row whose LunchStatus is "A" is left out of the list.
            foreach (System.Data.DataRow drow in _dsSiblings.Tables[1].Rows)
            {
                if (drow["StuRefNum"].ToString() == rem)
                {
                    if (drow["LunchStatus"].ToString() == "A")
                    {
                        cnt = false;
                    }
                }
            }
            foreach (DataRow drow in _dsSiblings.Tables[0].Rows)
            {
                if (drow["StuRefNum"].ToString() == rem)
                {
                    // Student rows with Grade "98" are skipped.
                    if (drow["Grade"].ToString() != "98")
                    {
                        if (cnt)
                        {
                            str += drow["LastName"].ToString() + ", " + drow["FirstName"].ToString();
                            if (!string.IsNullOrEmpty(drow["MiddleName"].ToString()))
                            {
                                str += " " + drow["MiddleName"].ToString();
                            }
                            if (!string.IsNullOrEmpty(drow["SuffixName"].ToString()))
                            {
                                str += " " + drow["SuffixName"].ToString();
                            }
                            // Each entry looks like "Smith, Ann Marie Jr (05)" followed by a
                            // newline, using the grade text as stored.
                            str += " (" + drow["Grade"].ToString() + ")\n";
                        }
                    }
                }
            }
        }
        if (str.Length > 0)
        {
            // Drops the final newline, so one sibling gives a single line with no break; with no
            // siblings the result stays "".
            str = str.Remove(str.Length - 1, 1);  // remove the last newline
        }

        return str;
    }

    /// <summary>
    /// Returns column nType from the current student's row, or "" when _stuRefNum is null or no row
    /// matches; nType must be a column of _dtStudents.
    /// </summary>
    protected string GetDisplayString(String nType)
    {
        String stuItem = "";
        if (_stuRefNum != null)
        {
            DataView dv = new DataView(_dtStudents);
            dv.RowFilter = "StuRefNum=" + _stuRefNum;
            if (dv.Count > 0)
            {
                foreach (DataRowView drv in dv)
                {
                    stuItem = drv.Row[nType].ToString();
                }
            }
        }

        return stuItem;
    }

    /// <summary>
    /// Escapes a value with MySqlHelper.EscapeString before it is put into quoted SQL text; a null
    /// value becomes "".
    /// </summary>
    private static string SqlLiteral(object value)
    {
        return MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(value));
    }

    /// <summary>
    /// "&lt;&lt;Test Name&gt;&gt;" looks up the test's name by TestID; any other token type returns
    /// the student's score for that test.
    /// </summary>
    protected string GetTestNameString(VelleLor.SnBReportNodes node)
    {
        string theStr = node.Type;
        System.Data.DataTable dt;
        string rtnStr = "";

        string tblTestCodes = "Static_TestCodes";
        string tblTestResults = "TestScores";
        string tblTestInformation = "Static_TestCodes";
        string tblResultTypes = "static_standards_resulttypes";
        string tblCategories = "static_test_categories"; 

        if (theStr.Equals("<<Test Name>>"))
        {
            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TestID, CategoryNumber, TestName, TestGroup FROM " + tblTestCodes + " WHERE TestID = '" + SqlLiteral(node.TestID) + "';");
            if (dt.Rows.Count > 0)
            {
                rtnStr = dt.Rows[0]["TestName"].ToString();
            }
            else
            {
                rtnStr = "";
            }
        }
        else
        {
            // Rows are ordered by TestName and then Date ascending, and they all share one TestID,
            // so row 0 is the student's earliest dated result; only its Score is returned.
            // DateType picks the date format: 0 gives month/day/year, 1 gives month/year, and any
            // other value gives the year only.
            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT"
                + " t.CategoryNumber"
                + " , z.CategoryName"
                + " , z.RecordType"
                + " , t.TestName"
                + " , (CASE WHEN s.DateType=0 THEN DATE_FORMAT(s.Date, '%c/%e/%Y') WHEN s.DateType=1 THEN DATE_FORMAT(s.Date, '%c/%Y') ELSE DATE_FORMAT(s.Date, '%Y') END) AS Date"
                + " , s.AutoSequenceID AS SequenceID"
                + " , s.TestID"
                + " , s.StuRefNum"
                + " , s.Grade"
                + " , s.Score"
                + " , s.Result AS ResultNumber"
                + " , u.ResultType"
                + " , s.Percentile"
                + " , s.Proficiency"
                + " , s.TestScoresComment AS Comment"
                + " FROM " + tblTestResults + " s"
                + " JOIN " + tblTestInformation + " t ON s.TestID = t.TestID"
                + " LEFT JOIN " + tblCategories + " z ON t.CategoryNumber = z.CategoryNumber"
                + " LEFT JOIN " + tblResultTypes + " u ON s.Result = u.ResultNumber"
                + " WHERE s.StuRefNum = '" + SqlLiteral(_stuRefNum) + "' AND s.TestID = '" + SqlLiteral(node.TestID) + "'"
                + " ORDER BY t.TestName,s.Date;");

            if (dt.Rows.Count > 0)
            {
                rtnStr = dt.Rows[0]["Score"].ToString();
            }
            else
            {
                rtnStr = "";
            }
        }

        return rtnStr;
    }

    /// <summary>
    /// Reads the student's newest HealthHistory row with RecordType 5; Height comes from FieldA and
    /// Weight from FieldB, and any other type or no row gives "".
    /// </summary>
    protected string GetHealthDisplayString(String nType)
    {
        String healthItem = "";
        string tblHealthHistory = "HealthHistory";

        System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tblHealthHistory + " WHERE StuRefNum = '" + SqlLiteral(_stuRefNum) + "' AND RecordType=5 ORDER BY Date DESC LIMIT 1;");
        if (dt.Rows.Count > 0)
        {
            switch (nType)
            {
                case "Height":
                    healthItem = dt.Rows[0]["FieldA"].ToString();
                    break;
                case "Weight":
                    healthItem = dt.Rows[0]["FieldB"].ToString();
                    break;
                default:
                    healthItem = "";
                    break;
            }
        }

        return healthItem;
    }

    /// <summary>
    /// node.DisplayText holds a comma-separated list of course numbers that is put straight into an
    /// IN filter; a blank list returns "" before the filter is built.
    /// </summary>
    protected string GetClassNameDisplayText(VelleLor.SnBReportNodes node)
    {
        string className = "";

        if (node.DisplayText.Trim() == "") { return className; }

        // SUCH THAT THE HIGHEST COURSE NUMBER IS IN THE FIRST ROW (SINCE 3900 IS HIGHER THAN 3870, ETC., WHICH MEANS 2010-2011 COURSES WILL COME BEFORE 2009-2010 COURSES)
        dt_course_info.DefaultView.RowFilter = ("CourseNum IN (" + node.DisplayText + ") AND StuRefNum=" + _stuRefNum);
        dt_course_info.DefaultView.Sort = "CourseNum DESC";

        // ToTable copies the filtered, sorted rows, so Rows[0] is the course with the highest
        // number.
        DataTable dt_sort_by_course_num_descending = dt_course_info.DefaultView.ToTable();

        if (dt_sort_by_course_num_descending.Rows.Count > 0)
        {
            className = (dt_sort_by_course_num_descending.Rows[0]["CourseName"].ToString());
        }

        return className;
    }

    /// <summary>
    /// Loops over every matching course row and lets each qualifying row overwrite className, so
    /// the result comes from the last qualifying row in CourseNum DESC, TermCode ASC order.
    /// </summary>
    protected string GetClassGradeDisplayText(VelleLor.SnBReportNodes node)
    {
        string theStr = node.Type;
        string className = "";
        // Index of node.Term in condTermNames; it is used both by the envelope check and by the
        // comment's grade check.
        short termCode = GetTermCode(node.Term);

        if (node.DisplayText.Trim() == "") { return className; }

        // SUCH THAT THE HIGHEST COURSE NUMBER IS IN THE FIRST ROW (SINCE 3900 IS HIGHER THAN 3870, ETC., WHICH MEANS 2010-2011 COURSES WILL COME BEFORE 2009-2010 COURSES)
        dt_course_info.DefaultView.RowFilter = ("CourseNum IN (" + node.DisplayText + ") AND StuRefNum=" + _stuRefNum);
        dt_course_info.DefaultView.Sort = "CourseNum DESC, TermCode ASC";

        DataTable dt_sort_by_course_num_descending = dt_course_info.DefaultView.ToTable();

        for (int i = 0; i < dt_sort_by_course_num_descending.Rows.Count; i++)
        {
            DataRow dr = dt_sort_by_course_num_descending.Rows[i];

            switch (theStr)
            {
                case "<<Course Teacher>>":
                    className = dr["Teacher"].ToString();
                    break;

                case "<<Course Grade>>":

                    // Rows whose own TermCode IsTermInEnvelopeTerm rejects for the node's term
                    // code are skipped, so only those courses can give a grade.
                    if (!DorneNia.Grades.IsTermInEnvelopeTerm(Convert.ToInt16(dr["TermCode"]), (int)termCode)) continue;


                    // node.Term picks the grade name column, e.g. "S1" reads Sem1GradeName; a term
                    // with no case leaves the previous value in place.
                    switch (node.Term)
                    {
                        case "Yr":
                            className = dr["YearGradeName"].ToString();
                            break;
                        case "Q1":
                            className = dr["Qtr1GradeName"].ToString();
                            break;
                        case "Q2":
                            className = dr["Qtr2GradeName"].ToString();
                            break;
                        case "Q3":
                            className = dr["Qtr3GradeName"].ToString();
                            break;
                        case "Q4":
                            className = dr["Qtr4GradeName"].ToString();
                            break;
                        case "H1":
                            className = dr["Hex1GradeName"].ToString();
                            break;
                        case "H2":
                            className = dr["Hex2GradeName"].ToString();
                            break;
                        case "H3":
                            className = dr["Hex3GradeName"].ToString();
                            break;
                        case "H4":
                            className = dr["Hex4GradeName"].ToString();
                            break;
                        case "H5":
                            className = dr["Hex5GradeName"].ToString();
                            break;
                        case "H6":
                            className = dr["Hex6GradeName"].ToString();
                            break;
                        case "T1":
                            className = dr["Tri1GradeName"].ToString();
                            break;
                        case "T2":
                            className = dr["Tri2GradeName"].ToString();
                            break;
                        case "T3":
                            className = dr["Tri3GradeName"].ToString();
                            break;
                        case "S1":
                            className = dr["Sem1GradeName"].ToString();
                            break;
                        case "S2":
                            className = dr["Sem2GradeName"].ToString();
                            break;
                        case "Smr":
                            className = dr["SummerGradeName"].ToString();
                            break;
                    }
                    break;

                case "<<Course Comment>>":
                    {
                        // get the appropriate comment field (with things like "Absent", etc.)

                        if ((dr["TheComment"].ToString().Trim() != "") &&
                             (((termCode == 2) && (Convert.ToInt16(dr["Sem1Grade"]) > 0)) ||
                              ((termCode == 3) && (Convert.ToInt16(dr["Sem2Grade"]) > 0)) ||
                              ((termCode == 4) && (Convert.ToInt16(dr["Qtr1Grade"]) > 0)) ||
                              ((termCode == 5) && (Convert.ToInt16(dr["Qtr2Grade"]) > 0)) ||
                              ((termCode == 6) && (Convert.ToInt16(dr["Qtr3Grade"]) > 0)) ||
                              ((termCode == 7) && (Convert.ToInt16(dr["Qtr4Grade"]) > 0)) ||
                              ((termCode == 8) && (Convert.ToInt16(dr["Tri1Grade"]) > 0)) ||
                              ((termCode == 9) && (Convert.ToInt16(dr["Tri2Grade"]) > 0)) ||
                              ((termCode == 10) && (Convert.ToInt16(dr["Tri3Grade"]) > 0)) ||
                              ((termCode == 11) && (Convert.ToInt16(dr["Hex1Grade"]) > 0)) ||
                              ((termCode == 12) && (Convert.ToInt16(dr["Hex2Grade"]) > 0)) ||
                              ((termCode == 13) && (Convert.ToInt16(dr["Hex3Grade"]) > 0)) ||
                              ((termCode == 14) && (Convert.ToInt16(dr["Hex4Grade"]) > 0)) ||
                              ((termCode == 15) && (Convert.ToInt16(dr["Hex5Grade"]) > 0)) ||
                              ((termCode == 16) && (Convert.ToInt16(dr["Hex6Grade"]) > 0)) ||
                              ((termCode == 1) && (Convert.ToInt16(dr["YearGrade"]) > 0)) ||
                              ((termCode == 17) && (Convert.ToInt16(dr["YearGrade"]) > 0))))
                        {
                            className = dr["TheComment"].ToString();
                        }

                        break;
                    }
            }
        }

        return className;
    }


    /// <summary>
    /// Determines which term node is selected
    /// </summary>
    /// <param name="theStr"></param>
    /// <returns></returns>
    protected short GetTermCode(string theStr)
    {
        short tcode = 0;
        // Returns the index of the first matching name; no match also returns 0, so a match at
        // slot 0 and no match give the same code.
        for (short i = 0; i < 37; i++)
        {
            if (condTermNames[i].Equals(theStr)) { tcode = i; break; }
        }

        return tcode;
    }

    /// <summary>
    /// Builds DataTable filter strings from the node's IDs, takes the newest result row and the
    /// matching description row, and then returns the comment, result or name according to the
    /// token.
    /// </summary>
    protected string GetStdBenValue(VelleLor.SnBReportNodes node)
    {
        string theStr = node.Type;
        string standardID = node.StandardID; ;
        string subAreaID = node.SubjectAreaID;
        string standardIstID = node.StandardInstanceID;
        string benchmarkIstID = node.BenchmarkInstanceID;
        string benchGrpID = node.BenchmarkGroupID;
        string benchID = node.BenchmarkID;

        string condition1 = "";
        string condition2 = "";
        string condition3 = "";
        string sortstring = "";
        string termStr = node.Term.ToUpper();

        string resultType = "";
        string comment = "";
        string bmName = "";
        string returnStr = "";

        // The first seven characters decide the family, and each of the six tokens is at least
        // that long.
        if (theStr.Substring(0, 7) == "<<Stand")
        {
            // condition1 is shared by the result and description filters; condition2 narrows the
            // results, and condition3 matches the description by its ID column.
            condition1 = "SubjectAreaID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(subAreaID) + "'";
            condition2 = " AND StandardID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(standardID) + "'";
            condition3 = " AND ID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(standardID) + "'";
            // An instance ID of "ANY", in any letter case, leaves the instance unfiltered.
            if (standardIstID.ToUpper() != "ANY")
            {
                condition2 += " AND StandardInstanceID='" + standardIstID + "'";
            }

            // An empty or "ANY" term adds no term filter; both branches use the same sort.
            if (termStr == "ANY" || termStr == "")
            {
                sortstring = "Date DESC, Term, ResultID DESC";
            }
            else
            {
                condition2 += "AND Term='" + termStr + "'";
                sortstring = "Date DESC, Term, ResultID DESC";
            }

            _dtStandards.DefaultView.RowFilter = condition1 + condition2;
            // Date DESC puts the newest result first, and ties are settled by Term and then by the
            // highest ResultID.
            _dtStandards.DefaultView.Sort = sortstring;
            DataTable dt = _dtStandards.DefaultView.ToTable();

            if (dt.Rows.Count > 0)
            {
                // The ResultID of the newest row is what the "Result" tokens return; no match
                // leaves it "".
                resultType = dt.Rows[0]["ResultID"].ToString();
                comment = dt.Rows[0]["Comment"].ToString();
            }

            _dtStandardsDesc.DefaultView.RowFilter = condition1 + condition3;
            DataTable dt2 = _dtStandardsDesc.DefaultView.ToTable();

            if (dt2.Rows.Count > 0)
            {
                bmName = dt2.Rows[0]["Name"].ToString();
            }
        }
        else    // must be an Benchmark-based command
        {
            // Benchmarks are matched on subject area, standard and benchmark group as well as the
            // benchmark ID.
            condition1 = "SubjectAreaID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(subAreaID) + "' AND StandardID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(standardID) + "' AND BenchmarkGroupID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(benchGrpID) + "'";
            condition2 = " AND BenchmarkID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(benchID) + "'";
            condition3 = " AND ID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(benchID) + "'";
            if (benchmarkIstID.ToUpper() != "ANY")
            {
                condition2 += " AND BenchmarkInstanceID='" + benchmarkIstID + "'";
            }

            if (termStr == "ANY" || termStr == "")
            {
                sortstring = "Date DESC, Term, ResultID DESC";
            }
            else
            {
                condition2 += "AND Term='" + termStr + "'";
                sortstring = "Date DESC, Term, ResultID DESC";
            }

            _dtBenchmarks.DefaultView.RowFilter = condition1 + condition2;
            _dtBenchmarks.DefaultView.Sort = sortstring;
            DataTable dt = _dtBenchmarks.DefaultView.ToTable();

            if (dt.Rows.Count > 0)
            {
                resultType = dt.Rows[0]["ResultID"].ToString();
                comment = dt.Rows[0]["Comment"].ToString();
            }

            _dtBenchmarksDesc.DefaultView.RowFilter = condition1 + condition3;
            DataTable dt2 = _dtBenchmarksDesc.DefaultView.ToTable();

            if (dt2.Rows.Count > 0)
            {
                bmName = dt2.Rows[0]["Name"].ToString();
            }
        }

        // Comment and Result tokens read the newest result row, while the bare Standard or
        // Benchmark token returns the description Name.
        switch (theStr)
        {
            case "<<Benchmark Comment>>":
                returnStr = comment;
                break;
            case "<<Benchmark Result>>":
                returnStr = resultType;
                break;
            case "<<Benchmark>>":
                returnStr = bmName;
                break;
            case "<<Standard Comment>>":
                returnStr = comment;
                break;
            case "<<Standard Result>>":
                returnStr = resultType;
                break;
            case "<<Standard>>":
                returnStr = bmName;
                break;
        }

        return returnStr;
    }

    /// <summary>
    /// Prefers s1 when it is longer than one character; otherwise expands s2 by its first letter,
    /// e.g. "G05" becomes "Grade 5" and "C0123" becomes "Course 123", and any other s2 is returned
    /// as is. If both are one character or less, it returns "". After G or C the rest must parse as
    /// Int16.
    /// </summary>
    protected string DetermineInstanceName(string s1, string s2)
    {
        String str = "";
        if (s1.Length > 1)
        {
            str = s1;
        }
        else if (s2.Length > 1)
        {
            if (s2.Substring(0, 1) == "G")
            {
                str = "Grade " + Convert.ToInt16(s2.Substring(1)).ToString();
            }
            else if (s2.Substring(0, 1) == "C")
            {
                str = "Course " + Convert.ToInt16(s2.Substring(1)).ToString();
            }
            else
            {
                str = s2;
            }
        }

        return str;
    }

    /// <summary>
    /// Accepts an end day only while the term set's flag is true and the day is above 0, at most
    /// LastSchoolDayNumber and greater than the prior term's end; otherwise it returns 0. Example
    /// with last day 180 and prior 45: 90 returns 90; 45 returns 0 but keeps the flag; 30 clears
    /// the flag, so every later call for that set returns 0.
    /// </summary>
    protected short GetValidatedEndDay(int prior_term_end_day_number, short set_end_day_number, ref bool continue_validating_term)
    {


        string tn = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        // Runs on every call and needs at least one SysInfo_AdminInfo row, because Rows[0] is read
        // directly.
        int LastSchoolDayNumber = Convert.ToInt32(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LastSchoolDayNumber FROM " + tn + ";").Rows[0]["LastSchoolDayNumber"]);


        if (continue_validating_term)
        {
            if (set_end_day_number < prior_term_end_day_number)                                   // IF THE TERM END DATE IS LESS THAN ANY PRIOR TERM END DATE, DO NOT CONTINUE VALIDATING ANY FURTHER TERMS FOR ANY REASON
            {
                continue_validating_term = false;
            }
            else
            {
                if ((set_end_day_number > 0) && (set_end_day_number <= LastSchoolDayNumber) && (set_end_day_number > prior_term_end_day_number))        // IF IT HAS PASSED VALIDATION, ASSIGN IT, OTHERWISE, DEFAULT THE VALUE UNLESS WE OUGHT TO CONTINUE VALIDATING
                {
                    return set_end_day_number;
                }
            }
        }

        return 0;
    }



    /// <summary>
    /// fieldName must be ResidentDistrict or ResidentCounty, the only data columns selected; a
    /// student with no history row gets "".
    /// </summary>
    protected string GetIowaEnrollmentHistory(string fieldName)
    {
        String queryEntruments = "";

        if (_dsIowaEnrollmentHistory.Tables.Count == 0)
        {
            String tableVersion3 = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
            queryEntruments = "SELECT e.StuRefNum, e.ResidentDistrict, e.ResidentCounty FROM " + tableVersion3 + " e ORDER BY e.SequenceID DESC;";
            string[] arquery = { queryEntruments };
            string[] sqlTableNames = { tableVersion3 };
            _dsIowaEnrollmentHistory = TelmeLio.DataAccess.RunSqlQuerywithDataSet(arquery, sqlTableNames);
        }

        string first_part = "";

        // Rows arrive newest SequenceID first, so the loop stops at the student's latest
        // enrollment record.
        foreach (System.Data.DataRow dr in _dsIowaEnrollmentHistory.Tables[0].Rows)
        {
            if (dr["StuRefNum"].ToString() == _stuRefNum)
            {
                first_part = dr[fieldName].ToString();
                break;
            }
        }

        return first_part;
    }
}
