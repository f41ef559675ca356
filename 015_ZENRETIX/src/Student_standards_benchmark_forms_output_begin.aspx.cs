/*
 * Fills template placeholders on a student standards and benchmark report with text taken from
 * DataTables that the page class holds. Course nodes are matched by filtering dt_course_info on
 * the node's course numbers and the current student. Standard and benchmark nodes are matched by
 * filtering result tables and description tables on subject area, IDs, instance and term. Term
 * names become numeric codes through the static condTermNames array, so that array must be filled
 * before GetTermCode runs. Iowa enrollment history is queried once into a DataSet and then
 * searched for the current student on each call.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using Resources;
using MySql.Data.MySqlClient;


public partial class print_Student_standards_benchmark_forms_output
    {
        /// <summary>
        /// Returns the teacher, comment or grade name for a course placeholder. Each matching row
        /// overwrites val, so the last qualifying row in the sort order decides the result. Returns
        /// an empty string when DisplayText is blank, when no rows match, or when node.Type is not
        /// one of the three course placeholders.
        /// </summary>
        protected string GetClassGradeDisplayText(VelleLor.SnBReportNodes node)
        {
            string theType = node.Type;
            string val = "";

            // A term name that condTermNames does not contain yields 0, and code 0 satisfies no
            // branch of the comment test below.
            short termCode = GetTermCode(node.Term);
            // Returns before the filter is built, so an IN list with nothing in it is never
            // produced.
            if (node.DisplayText.Trim() == "") return val;
            // DisplayText goes straight into the IN list. For example, "101,205" with student 42
            // gives "CourseNum IN (101,205) AND StuRefNum=42". The filter and sort stay set on the
            // table's shared DefaultView after this method returns.
            dt_course_info.DefaultView.RowFilter = "CourseNum IN (" + node.DisplayText + ") AND StuRefNum=" + _stuRefNum;
            // With courses 205 and 101, all rows for 205 come first and then those for 101, each
            // group in ascending TermCode order. The final row visited is therefore course 101's
            // highest term code.
            dt_course_info.DefaultView.Sort = "CourseNum DESC, TermCode ASC";

            System.Data.DataTable sortedResults = dt_course_info.DefaultView.ToTable();
            for (int iRow = 0; iRow < sortedResults.Rows.Count; iRow++)
            {
                System.Data.DataRow r = sortedResults.Rows[iRow];

                switch (theType)
                {
                    #region Teacher
                    case "<<Course Teacher>>":
                        val = r["Teacher"].ToString();
                        break;
                    #endregion

                    #region Comment
                    case "<<Course Comment>>":
                        // A comment is taken only when it is non-blank and the grade column for
                        // the requested term code is above zero. Term codes 1 and 17 both test
                        // YearGrade.
                        if ((r["TheComment"].ToString().Trim() != "")
                            && ((termCode == 2 && Convert.ToInt16(r["Sem1Grade"]) > 0)
                                || (termCode == 3 && Convert.ToInt16(r["Sem2Grade"]) > 0)
                                || (termCode == 4 && Convert.ToInt16(r["Qtr1Grade"]) > 0)
                                || (termCode == 5 && Convert.ToInt16(r["Qtr2Grade"]) > 0)
                                || (termCode == 6 && Convert.ToInt16(r["Qtr3Grade"]) > 0)
                                || (termCode == 7 && Convert.ToInt16(r["Qtr4Grade"]) > 0)
                                || (termCode == 8 && Convert.ToInt16(r["Tri1Grade"]) > 0)
                                || (termCode == 9 && Convert.ToInt16(r["Tri2Grade"]) > 0)
                                || (termCode == 10 && Convert.ToInt16(r["Tri3Grade"]) > 0)
                                || (termCode == 11 && Convert.ToInt16(r["Hex1Grade"]) > 0)
                                || (termCode == 12 && Convert.ToInt16(r["Hex2Grade"]) > 0)
                                || (termCode == 13 && Convert.ToInt16(r["Hex3Grade"]) > 0)
                                || (termCode == 14 && Convert.ToInt16(r["Hex4Grade"]) > 0)
                                || (termCode == 15 && Convert.ToInt16(r["Hex5Grade"]) > 0)
                                || (termCode == 16 && Convert.ToInt16(r["Hex6Grade"]) > 0)
                                || (termCode == 1 && Convert.ToInt16(r["YearGrade"]) > 0)
                                || (termCode == 17 && Convert.ToInt16(r["YearGrade"]) > 0)))
                        {
                            val = r["TheComment"].ToString();
                        }
                        break;
                    #endregion

                    #region Grade
                    case "<<Course Grade>>":
                        // Unlike the comment case, the grade column is picked from the node.Term
                        // string itself. A term missing from the inner switch, such as EOS, leaves
                        // val unchanged.
                        if (DorneNia.Grades.IsTermInEnvelopeTerm(Convert.ToInt16(r["TermCode"]), termCode))
                        {
                            switch (node.Term)
                            {
                                case "Yr":
                                    val = r["YearGradeName"].ToString();
                                    break;
                                case "Q1":
                                    val = r["Qtr1GradeName"].ToString();
                                    break;
                                case "Q2":
                                    val = r["Qtr2GradeName"].ToString();
                                    break;
                                case "Q3":
                                    val = r["Qtr3GradeName"].ToString();
                                    break;
                                case "Q4":
                                    val = r["Qtr4GradeName"].ToString();
                                    break;
                                case "H1":
                                    val = r["Hex1GradeName"].ToString();
                                    break;
                                case "H2":
                                    val = r["Hex2GradeName"].ToString();
                                    break;
                                case "H3":
                                    val = r["Hex3GradeName"].ToString();
                                    break;
                                case "H4":
                                    val = r["Hex4GradeName"].ToString();
                                    break;
                                case "H5":
                                    val = r["Hex5GradeName"].ToString();
                                    break;
                                case "H6":
                                    val = r["Hex6GradeName"].ToString();
                                    break;
                                case "T1":
                                    val = r["Tri1GradeName"].ToString();
                                    break;
                                case "T2":
                                    val = r["Tri2GradeName"].ToString();
                                    break;
                                case "T3":
                                    val = r["Tri3GradeName"].ToString();
                                    break;
                                case "S1":
                                    val = r["Sem1GradeName"].ToString();
                                    break;
                                case "S2":
                                    val = r["Sem2GradeName"].ToString();
                                    break;
                                case "Smr":
                                    val = r["SummerGradeName"].ToString();
                                    break;
                            }
                        }
                        break;
                    #endregion
                }
            }
            return val;
        }
        /// <summary>
        /// Scans condTermNames with a case-sensitive Equals and returns the first matching index. A
        /// miss also returns 0, so an unknown name cannot be told apart from the entry at index 0.
        /// Slots up to the matching index must be non-null, because Equals is called on each slot.
        /// </summary>
        protected short GetTermCode(string theStr)
        {
            /*0 EOS
            1 Yearly
            2 Sem1
            3 Sem2
            4 Q1
            5 Q2
            6 Q3
            7 Q4
            8 T1
            9 T2
            10 T3
            11 H1
            12 H2
            13 H3
            14 H4
            15 H5
            16 H6
            17 Summer*/
            short i = 0;
            // The bound 37-1 visits indices 0 through 36, which is the whole length of
            // condTermNames.
            for ( i = 0; i <= 37-1; i++)
            {
                if (condTermNames[i].Equals(theStr)) { return i; }
            }
            return 0;
        }

        /// <summary>
        /// Returns the latest result, its comment, or the description name for a standard or
        /// benchmark placeholder. Values come from the first row of filtered, sorted copies of the
        /// standard or benchmark tables. Any value that is not found stays an empty string.
        /// </summary>
        protected string GetStdBenValue(VelleLor.SnBReportNodes node)
        {
            string theType = node.Type;
            string standardID = node.StandardID;
            string subjectAreaID = node.SubjectAreaID;
            string stdInstanceID = node.StandardInstanceID;
            string bmInstanceID = node.BenchmarkInstanceID;
            string bmGroupID = node.BenchmarkGroupID;
            string bmID = node.BenchmarkID;
            string theSelect = "";
            string theSelect2 = "";
            string theSelect3 = "";
            string theSort = "";
            // The term is upper-cased, so "any", "ANY" and an empty term all mean no term filter.
            string tempTerm = node.Term.ToUpper();
            string tempResult = "";
            string tempComment = "";
            string tempBmName = "";
            string val = "";

            // The table pair is chosen by the first seven characters, so node.Type must be at
            // least seven characters long. Every type starting with "<<Stand" reads the standard
            // tables, and every other type reads the benchmark tables.
            if (theType.Substring(0, 7) == "<<Stand")
            {
                // theSelect is the prefix shared by both lookups. theSelect2 narrows the results
                // table, and theSelect3 matches the description table's ID to the standard ID.
                theSelect = "SubjectAreaID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(subjectAreaID) + "'";
                theSelect2 = " AND StandardID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(standardID) + "'";
                theSelect3 = " AND ID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(standardID) + "'";
                // An instance ID of ANY, in any letter case, drops the instance condition so that
                // results from every instance qualify.
                if (stdInstanceID.ToUpper() != "ANY") { theSelect2 += " AND StandardInstanceID='" + stdInstanceID + "'"; }
                if (tempTerm == "ANY" || tempTerm == "")
                {
                    // Both branches sort the same way: newest Date first, then Term, then highest
                    // ResultID. Row 0 is therefore the most recent result.
                    theSort = "Date DESC, Term, ResultID DESC";
                }
                else
                {
                    theSelect2 += "AND Term='" + tempTerm + "'";
                    theSort = "Date DESC, Term, ResultID DESC";
                }

                _dtStandards.DefaultView.RowFilter = theSelect + theSelect2;
                _dtStandards.DefaultView.Sort = theSort;
                System.Data.DataTable dtStandards = _dtStandards.DefaultView.ToTable();

                // With no matching result row, tempResult and tempComment keep their empty
                // defaults.
                if (dtStandards.Rows.Count > 0)
                {
                    tempResult = dtStandards.Rows[0]["ResultID"].ToString();
                    tempComment = dtStandards.Rows[0]["Comment"].ToString();
                }

                // The name lookup ignores instance and term. It uses the first description row
                // whose subject area and ID match.
                _dtStandardsDesc.DefaultView.RowFilter = theSelect + theSelect3;
                System.Data.DataTable dtStandardsDesc = _dtStandardsDesc.DefaultView.ToTable();
                if (dtStandardsDesc.Rows.Count > 0)
                {
                    tempBmName = dtStandardsDesc.Rows[0]["Name"].ToString();
                }
            }
            else
            {
                // Benchmarks are also keyed by standard and benchmark group, so the same benchmark
                // ID under another group does not match.
                theSelect = "SubjectAreaID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(subjectAreaID) + "' AND StandardID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(standardID) + "' AND BenchmarkGroupID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(bmGroupID) + "'";
                theSelect2 = " AND BenchmarkID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(bmID) + "'";
                theSelect3 = " AND ID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(bmID) + "'";
                // As on the standard path, ANY removes the instance restriction.
                if (bmInstanceID.ToUpper() != "ANY") { theSelect2 += " AND BenchmarkInstanceID='" + bmInstanceID + "'"; }
                if (tempTerm == "ANY" || tempTerm == "")
                {
                    theSort = "Date DESC, Term, ResultID DESC";
                }
                else
                {
                    theSelect2 += "AND Term='" + tempTerm + "'";
                    theSort = "Date DESC, Term, ResultID DESC";
                }

                // Row 0 of the sorted copy supplies the latest benchmark result and its comment.
                _dtBenchmarks.DefaultView.RowFilter = theSelect + theSelect2;
                _dtBenchmarks.DefaultView.Sort = theSort;
                System.Data.DataTable dtBenchmarks = _dtBenchmarks.DefaultView.ToTable();

                if (dtBenchmarks.Rows.Count > 0)
                {

                    tempResult = dtBenchmarks.Rows[0]["ResultID"].ToString();
                    tempComment = dtBenchmarks.Rows[0]["Comment"].ToString();
                }

                // The description name comes from the first row whose ID equals the benchmark ID
                // within the same subject, standard and group.
                _dtBenchmarksDesc.DefaultView.RowFilter = theSelect + theSelect3;
                System.Data.DataTable dtBenchmarksDesc = _dtBenchmarksDesc.DefaultView.ToTable();
                if (dtBenchmarksDesc.Rows.Count > 0)
                {
                    tempBmName = dtBenchmarksDesc.Rows[0]["Name"].ToString();
                }
            }
            // The values already come from the table pair chosen by prefix, so this switch only
            // picks which of the three to return. An unlisted type returns an empty string.
            switch (theType)
            {
                #region Benchmark Comment
                case "<<Benchmark Comment>>":
                    val = tempComment;
                    break;
                #endregion

                #region Benchmark Result
                case "<<Benchmark Result>>":
                    val = tempResult;
                    break;
                #endregion

                #region Benchmark Name
                case "<<Benchmark>>":
                    val = tempBmName;
                    break;
                #endregion

                #region standard Comment
                case "<<Standard Comment>>":
                    val = tempComment;
                    break;
                #endregion

                #region standard Result
                case "<<Standard Result>>":
                    val = tempResult;
                    break;
                #endregion

                #region standard Name
                case "<<Standard>>":
                    val = tempBmName;
                    break;
                    #endregion
            }
            return val;
        }
        /// <summary>
        /// s1 wins whenever it is longer than one character. Otherwise an s2 starting with G or C
        /// is expanded and its numeric part parsed: "G05" gives "Grade 5" and "C12" gives "Course
        /// 12". Any other s2 longer than one character is returned as is. When both strings have
        /// one character or none, the result is empty.
        /// </summary>
        protected string DetermineInstanceName(string s1, string s2)
        {
            string instanceName = "";
            if (s1.Length > 1)
            {
                instanceName = s1;
            }
            else if (s2.Length > 1)
            {
                if (s2.Substring(0, 1) == "G")
                {
                    // Convert.ToInt16 drops leading zeros and throws FormatException if the
                    // remaining text is not a number.
                    instanceName = "Grade " + Convert.ToInt16(s2.Substring(1)).ToString();
                }
                else if (s2.Substring(0, 1) == "C")
                {
                    instanceName = "Course " + Convert.ToInt16(s2.Substring(1)).ToString();
                }
                else
                {
                    instanceName = s2;
                }
            }
            return instanceName;
        }

        /// <summary>
        /// Accepts a term's end day only when it is positive, no later than the last school day,
        /// and after the prior term's end day. For example, prior 45, set 90 and last day 180 give
        /// 90. A set day of 30 clears the flag and returns 0, so every later call with that flag
        /// also returns 0. A set day equal to the prior day returns 0 but leaves the flag set.
        /// </summary>
        protected short GetValidatedEndDay(int prior_term_end_day_number, short set_end_day_number, ref bool continue_validating_term)
        {
            string sqlTablename0 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");

            // The last school day is queried on every call, even when the flag is already false.
            // The query must return at least one row, because Rows[0] is read directly.
            int lastschooldaycheck = Convert.ToInt32(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LastSchoolDayNumber FROM "+ sqlTablename0 + ";").Rows[0]["LastSchoolDayNumber"]);

            if (continue_validating_term)
            {
                if (set_end_day_number < prior_term_end_day_number)
                {
                    continue_validating_term = false;
                }
                else
                {
                    if ((set_end_day_number > 0) && (set_end_day_number <= lastschooldaycheck) && (set_end_day_number > prior_term_end_day_number))
                    {
                        return set_end_day_number;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns one column from the current student's most recent enrollment history row, or an
        /// empty string if the student has none. fieldName must be one of the three selected
        /// columns, because DataRow throws on any other name.
        /// </summary>
        protected string GetIowaEnrollmentHistory(string fieldName)
        {
            // An empty DataSet marks the history as not yet loaded. The query covers every student
            // and runs only on the first call.
            if (_dsIowaEnrollmentHistory.Tables.Count == 0)
            {
                string sqlStr = "";
                string sqlTbl0 = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
                // Sorting by SequenceID DESC puts each student's highest sequence first, and the
                // loop below stops at the first row for the student.
                sqlStr = "SELECT e.StuRefNum, e.ResidentDistrict, e.ResidentCounty FROM " + sqlTbl0 + " e ORDER BY e.SequenceID DESC;";

                // The query array and the table-name array are parallel, pairing one query with
                // its table.
                string[] sqlStrArr = new string[]
                {
                    sqlStr
                };

                string[] sqlStrTbl = new string[]
                {
                    sqlTbl0
                };
                this._dsIowaEnrollmentHistory = TelmeLio.DataAccess.RunSqlQuerywithDataSet(sqlStrArr, sqlStrTbl);
            }

            string returnStr = "";
            foreach (DataRow r in _dsIowaEnrollmentHistory.Tables[0].Rows)
            {
                // StuRefNum is compared as text against _stuRefNum.
                if (r["StuRefNum"].ToString() == _stuRefNum)
                {
                    returnStr = r[fieldName].ToString();
                    break;
                }
            }

            return returnStr;
        }








        private ArrayList arrLines = new ArrayList();
        private ArrayList arrRectangles = new ArrayList();
        private ArrayList arrMailingLabel = new ArrayList();
        private ArrayList arrText = new ArrayList();
        private ArrayList arrStuInfo = new ArrayList();
        private ArrayList arrContacts = new ArrayList();
        private ArrayList arrContactTypes = new ArrayList();

        private DataTable _dtStudents = new DataTable();
        private DataSet _dsContacts = new DataSet();
        private DataTable _dtAttendance = new DataTable();
        /// <summary>
        /// The four standard and benchmark tables start empty. GetStdBenValue reuses their
        /// DefaultView filters and sorts on every call.
        /// </summary>
        private DataTable _dtStandards = new DataTable();
        private DataTable _dtBenchmarks = new DataTable();
        private DataTable _dtStandardsDesc = new DataTable();
        private DataTable _dtBenchmarksDesc = new DataTable();
        private DataSet _dsCustomStuData = new DataSet();
        private DataSet _dsSiblings = new DataSet();
        private DataSet _dsAttendence = new DataSet();
        /// <summary>
        /// Starts with no tables, which triggers the one-time load in GetIowaEnrollmentHistory.
        /// </summary>
        private DataSet _dsIowaEnrollmentHistory = new DataSet();
        DataTable dt_Forms_Templates = new DataTable();

        static string[] termNames_dummy = new string[37];
        /// <summary>
        /// This array is static, so one set of term names is shared by every instance of the page
        /// class. GetTermCode reads all 37 slots by index.
        /// </summary>
        static string[] condTermNames = new string[37];
        static string[] yearCondTermNames_dummy = new string[37];

        /// <summary>
        /// Each flag starts true. GetValidatedEndDay, when given such a flag by reference, sets it
        /// to false once an end day falls before the prior term's end day.
        /// </summary>
        bool continue_validating_sem = true;
        bool continue_validating_qtr = true;
        bool continue_validating_tri = true;
        bool continue_validating_hex = true;
        bool continue_validating_summer = true;
        string end_date_1 = "";
        string end_date_2 = "";
        string end_date_3 = "";
        string end_date_4 = "";
        string end_date_5 = "";
        string end_date_6 = "";
    }
