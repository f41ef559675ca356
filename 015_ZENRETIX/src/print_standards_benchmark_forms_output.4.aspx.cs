/*
 * Resolves standards and benchmark placeholders on a printed report. GetStandardBenchmarkResultID
 * loads one student's entered and calculated results into _dtStandards and _dtBenchmarks. It turns
 * each calculated percent into a result ID using per-subject cutoffs, then drops rows that have
 * neither a result nor a comment. GetStdBenValue later filters those same fields for a node, so it
 * must run after the load for the right student. Smaller helpers build instance names, check term
 * end days against the last school day, and read enrollment history that is queried once and
 * cached.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GalmeNia;
using System.Web.Security;
using System.Data;
using System.Data.SqlClient;
using VelleLor;

public partial class print_standards_benchmark_forms_output : System.Web.UI.Page {

	private System.Collections.ArrayList arrLines = new System.Collections.ArrayList();
	private System.Collections.ArrayList arrRectangles = new System.Collections.ArrayList();
	private System.Collections.ArrayList arrMailingLabel = new System.Collections.ArrayList();
	private System.Collections.ArrayList arrText = new System.Collections.ArrayList();
	private System.Collections.ArrayList arrStuInfo = new System.Collections.ArrayList();
	private System.Collections.ArrayList arrContacts = new System.Collections.ArrayList();
	private System.Collections.ArrayList arrContactTypes = new System.Collections.ArrayList();
	private System.Data.DataTable _dtStudents = new System.Data.DataTable();
	private System.Data.DataSet _dsContacts = new System.Data.DataSet();
	private System.Data.DataTable _dtStudentMain = new System.Data.DataTable();
	private System.Data.DataTable _dtAttendance = new System.Data.DataTable();
	/// <summary>
	/// Replaced wholesale by GetStandardBenchmarkResultID; these initializers only keep the fields
	/// non-null before that call, so GetStdBenValue run first finds no rows and returns empty
	/// results.
	/// </summary>
	private System.Data.DataTable _dtStandards = new System.Data.DataTable();
	private System.Data.DataTable _dtBenchmarks = new System.Data.DataTable();
	/// <summary>
	/// The description tables are only read here, through DefaultView filters on SubjectAreaID plus
	/// ID, and must already hold Name columns when GetStdBenValue runs.
	/// </summary>
	private System.Data.DataTable _dtStandardsDesc = new System.Data.DataTable();
	private System.Data.DataTable _dtBenchmarksDesc = new System.Data.DataTable();
	private System.Data.DataSet _dsCustomStuData = new System.Data.DataSet();
	private System.Data.DataSet _dsSiblings = new System.Data.DataSet();
	private System.Data.DataSet _dsAttendence = new System.Data.DataSet();
	/// <summary>
	/// Stays empty until the first GetIowaEnrollmentHistory call fills it; an empty Tables
	/// collection is the signal to query.
	/// </summary>
	private System.Data.DataSet _dsIowaEnrollmentHistory = new System.Data.DataSet();


	/// <summary>
	/// Start true; GetValidatedEndDay takes such a flag by ref and sets it false once a term's end
	/// day falls before the prior one.
	/// </summary>
	private bool continue_validating_sem = true;
	private bool continue_validating_qtr = true;
	private bool continue_validating_tri = true;
	private bool continue_validating_hex = true;
	private bool continue_validating_summer = true;
	private string end_date_1 = "";
	private string end_date_2 = "";
	private string end_date_3 = "";
	private string end_date_4 = "";
	private string end_date_5 = "";
	private string end_date_6 = "";

	//Standard/Benchmark elements
	protected string GetStdBenValue(VelleLor.SnBReportNodes node) {
		string returnVal = ""; //returned

		string strNodeType = node.Type;
		string strStandardID = node.StandardID;
		string strSubjAreaID = node.SubjectAreaID;
		string strStandardInstanceID = node.StandardInstanceID;
		string strBenchmarkInstanceID = node.BenchmarkInstanceID;
		string strBenchmarkGroupID = node.BenchmarkGroupID;
		string strBenchmarkID = node.BenchmarkID;
		string strFilter = ""; //use for sorting the selected vales. This is the WHERE clause inside the select
		string strFilter2 = "";
		string strSortOrder = "";
		string strResultID = "";
		string strComment = "";
		string strDescription = "";
		string strTerm = node.Term.ToUpper();

		// Type must be at least seven characters, since Substring(0, 7) is taken; any type not
		// starting with "<<Stand" is handled as a benchmark.
		if (strNodeType.Substring(0, 7) == "<<Stand") {  //Standards
			strFilter = "SubjectAreaID='" + Common_thread_safe.CleanDataTableSelectLiterals(strSubjAreaID) + "'";
			strFilter2 = " AND StandardID='" + Common_thread_safe.CleanDataTableSelectLiterals(strStandardID) + "'";
			strDescription = " AND ID='" + Common_thread_safe.CleanDataTableSelectLiterals(strStandardID) + "'";
			// "ANY" in any letter case leaves the instance unfiltered, so rows from every instance
			// of the standard compete for first place.
			switch (strStandardInstanceID.ToUpper()) {
				case "ANY":
					//do nothing.  No Standard Instance Id
					break;
				default:
					strFilter2 = strFilter2 + " AND StandardInstanceID='" + strStandardInstanceID + "'";
					break;
			}

			//set sorting Sem1-Sem2-Sem3-Sem4
			switch (strTerm) {
				case "ANY":
				case "":
					// Newest date first, so row 0 of the filtered result is the most recent entry;
					// ties fall to term, then the highest ResultID.
					strSortOrder = "Date DESC, Term, ResultID DESC";
					break;
				default:
					strFilter2 = strFilter2 + "AND Term='" + strTerm + "'";
					strSortOrder = "Date DESC, Term, ResultID DESC";
					break;
			}

			#region DataView.RowFilter (memory issues) - v8.0
			_dtStandards.DefaultView.RowFilter = strFilter + strFilter2;
			_dtStandards.DefaultView.Sort = strSortOrder;
			// ToTable copies the filtered, sorted view, so row 0 below is the first row under that
			// sort. The filter sees only rows kept after the empty-row pass in
			// GetStandardBenchmarkResultID.
			DataTable resultTable = _dtStandards.DefaultView.ToTable();
			if (resultTable.Rows.Count > 0) {
				strResultID = resultTable.Rows[0]["ResultID"].ToString();
				strComment = resultTable.Rows[0]["Comment"].ToString();
			}
			// strDescription still holds the " AND ID=..." fragment at this point; it is
			// overwritten with Name only when a description row matches.
			_dtStandardsDesc.DefaultView.RowFilter = strFilter + strDescription;
			DataTable descTable = _dtStandardsDesc.DefaultView.ToTable();
			if (descTable.Rows.Count > 0) {
				strDescription = descTable.Rows[0]["Name"].ToString();
			}
			#endregion

		} else {  //Benchmarks
			// Benchmarks are keyed one level deeper than standards: subject area, standard and
			// benchmark group, then the benchmark itself.
			strFilter = "SubjectAreaID='" + Common_thread_safe.CleanDataTableSelectLiterals(strSubjAreaID) + "' AND StandardID='" + Common_thread_safe.CleanDataTableSelectLiterals(strStandardID) + "' AND BenchmarkGroupID='" + Common_thread_safe.CleanDataTableSelectLiterals(strBenchmarkGroupID) + "'";
			strFilter2 = " AND BenchmarkID='" + Common_thread_safe.CleanDataTableSelectLiterals(strBenchmarkID) + "'";
			strDescription = " AND ID='" + Common_thread_safe.CleanDataTableSelectLiterals(strBenchmarkID) + "'";
			switch (strBenchmarkInstanceID.ToUpper()) {
				case "ANY":
					//do nothing.  No Benchmark Instance Id
					break;
				default:
					strFilter2 = strFilter2 + " AND BenchmarkInstanceID='" + strBenchmarkInstanceID + "'";
					break;
			}

			//set sorting Sem1-Sem2-Sem3-Sem4
			switch (strTerm) {
				case "ANY":
				case "":
					strSortOrder = "Date DESC, Term, ResultID DESC";
					break;
				default:
					strFilter2 = strFilter2 + "AND Term='" + strTerm + "'";
					strSortOrder = "Date DESC, Term, ResultID DESC";
					break;
			}

			#region DataView.RowFilter (memory issues) - v8.0
			_dtBenchmarks.DefaultView.RowFilter = strFilter + strFilter2;
			_dtBenchmarks.DefaultView.Sort = strSortOrder;
			DataTable resultTable = _dtBenchmarks.DefaultView.ToTable();
			if (resultTable.Rows.Count > 0) {
				strResultID = resultTable.Rows[0]["ResultID"].ToString();
				strComment = resultTable.Rows[0]["Comment"].ToString();
			}

			_dtBenchmarksDesc.DefaultView.RowFilter = strFilter + strDescription;
			DataTable descTable = _dtBenchmarksDesc.DefaultView.ToTable();
			if (descTable.Rows.Count > 0) {
				strDescription = descTable.Rows[0]["Name"].ToString();
			}
			#endregion
		}
		
		// Matches the full placeholder text. The comment, result and description cases read
		// whichever branch ran above, and any other type returns an empty string.
		switch (strNodeType) {
			case "<<Benchmark Comment>>":
				returnVal = strComment;
				break;
			case "<<Benchmark Result>>":
				returnVal = strResultID;
				break;
			case "<<Benchmark>>":
				returnVal = strDescription;
				break;
			case "<<Standard Comment>>":
				returnVal = strComment;
				break;
			case "<<Standard Result>>":
				returnVal = strResultID;
				break;
			case "<<Standard>>":
				returnVal = strDescription;
				break;
		}
		return returnVal;
    }

    //Determine value to use for instance: (Subject or Standard) Instance Name items
    protected string DetermineInstanceName(string s1, string s2) {
        string strVal = "";
        // s1 wins when it has two or more characters; a one-character or empty s1 falls through to
        // s2. If both are that short the result is empty.
        if (s1.Length > 1) {
            strVal = s1;
        } else if (s2.Length > 1) {
            // Example: "G05" gives "Grade 5" and "C12" gives "Course 12", because the digits go
            // through Convert.ToInt16. A non-numeric tail after G or C throws a FormatException.
            if (s2.Substring(0, 1) == "G") {
                strVal = "Grade " + Convert.ToInt16(s2.Substring(1)).ToString();
            } else if (s2.Substring(0, 1) == "C") {
                strVal = "Course " + Convert.ToInt16(s2.Substring(1)).ToString();
            } else {
                strVal = s2;
            }
        }
        return strVal;
    }

    //v6.3 Makes sure the end day for term is > prior term end day and <> 0 and <= max # days in year
    protected short GetValidatedEndDay(int prior_term_end_day_number, short set_end_day_number, ref bool continue_validating_term) {
        string adminInfotable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        // Queried on every call, even when the flag is already false; Rows[0] needs at least one
        // row in the admin info table.
        int lastSchoolDayNum = Convert.ToInt32(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LastSchoolDayNumber FROM " + adminInfotable + ";").Rows[0]["LastSchoolDayNumber"]);

        if (!continue_validating_term) {//do nothing if past end of term
        } else {
            // The ref flag persists across calls. Once one term ends before the prior term, this
            // call and all later calls that pass the same flag return 0.
            if (set_end_day_number < prior_term_end_day_number) { //don't validate anymore items if less than prior term
                continue_validating_term = false;
            } else if (set_end_day_number > 0
                && set_end_day_number <= lastSchoolDayNum
                && set_end_day_number > prior_term_end_day_number) {
                    return set_end_day_number;
            }
        }
        return 0; //return 0
    }

    protected string GetIowaEnrollmentHistory(string fieldName) {
        string returnVal = "";

        // Loaded once per page instance: the query pulls every student's rows, and later calls
        // scan the cached table.
        if (_dsIowaEnrollmentHistory.Tables.Count == 0) {  //build dataset
            string tblEnrollmentHist = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
            // Descending SequenceID puts each student's newest row first, so the first match in
            // the scan below is the latest record.
            string sql = "SELECT e.StuRefNum, e.ResidentDistrict, e.ResidentCounty FROM " + tblEnrollmentHist + " e ORDER BY e.SequenceID DESC;";
            string[] sqlStrs = new string[] { sql };//Array holding sql strings
            string[] expectedTableNames = new string[] { tblEnrollmentHist };//Array holding expected table names
            _dsIowaEnrollmentHistory = TelmeLio.DataAccess.RunSqlQuerywithDataSet(sqlStrs, expectedTableNames);//RUN SQL
        }

        returnVal = "";
        // Compares against the page field _stuRefNum as text. fieldName must be one of the three
        // selected columns or the row indexer throws; no match returns an empty string.
        foreach (DataRow dr in _dsIowaEnrollmentHistory.Tables[0].Rows) {
            if (dr["StuRefNum"].ToString() == _stuRefNum) {
                returnVal = dr[fieldName].ToString();
                break;
            }
        }

        return returnVal;
    }

    protected void GetStandardBenchmarkResultID(string StuRefNum) {

        string stdTable1 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
        string stdTable2 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");
        string bmTable1 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
        string bmTable2 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
        string ResultDefTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");
        double dVal = 0.0;

        //only a numeric student reference number goes into the SQL
        long stuRefNumValue;
        // The parse keeps only a numeric value, re-rendered without leading zeros. Anything else
        // becomes "-1", which is meant to match no student rows.
        StuRefNum = long.TryParse(StuRefNum, out stuRefNumValue) ? stuRefNumValue.ToString() : "-1";

        //Result Defs in Cutoff (desc) order by Subject Area
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID , ID , Cutoff AS CutoffMod FROM " + ResultDefTable + " ORDER BY SubjectAreaID, Cutoff DESC");

        //STANDARDS
        string strSQL = "SELECT 0 AS Calculated, SubjectAreaID, StandardID, StandardInstanceID, Date, 0 AS ResultPercent, ResultID, Comment, Term FROM "
            + stdTable1 + " WHERE StuRefNum = " + StuRefNum
            + " UNION SELECT 1 AS Calculated, SubjectAreaID, StandardID, StandardInstanceID, Date, ResultPercent, SPACE(5) AS ResultID, Comment, Term FROM " + stdTable2 + " WHERE StuRefNum = " + StuRefNum + ";";

        // Entered rows (Calculated 0) keep their stored ResultID. Calculated rows (Calculated 1)
        // arrive with five spaces as a placeholder ResultID that is filled in below.
        _dtStandards = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL);
        // Makes RowFilter comparisons case-sensitive, so later lookups by result, term or instance
        // text must match case exactly.
        _dtStandards.CaseSensitive = true;
        foreach (DataRow dr in _dtStandards.Rows) {
            if (dr["Calculated"].ToString() == "1") {
                double k = 0.0; //to get to 0 decimals (keeps from rounding errors)
                dVal = Convert.ToDouble(dr["ResultPercent"]);
                // Example: ResultPercent 84.56 becomes 845.6, rounds to 846, then 84.6, then 8.46,
                // and k rounds to 8. A percent of 84.96 gives 8.5, which rounds away from zero to
                // 9.
                dVal = dVal * 10.0;
                k = Math.Round(dVal, 0, MidpointRounding.AwayFromZero);
                k = k / 10.0;
                dVal = k / 10.0;
                // Negative percents are clamped to 0 before the final rounding, so k is never
                // below zero.
                if (dVal < 0.0) {
                    dVal = 0.0;
                }
                k = Math.Round(dVal, 0, MidpointRounding.AwayFromZero);

                //Compare to the numbers in the Results Defs Table          
                string subjectAreaId = Common_thread_safe.CleanDataTableSelectLiterals(dr["SubjectAreaID"].ToString());

                #region DataView.RowFilter (memory issues) - v8.0
                DataView dVResults = new DataView(dt, "SubjectAreaID='" + subjectAreaId + "'", "CutoffMod DESC", DataViewRowState.CurrentRows);
                DataTable resultTable = dVResults.ToTable();
                string selectedResult = ""; //pick up if in the middle of a loop
                string lowestResult = ""; //remember/record the lowest result, in case of lower than lowest
                // Takes the first definition whose cutoff k reaches. Example with cutoffs A 9, B
                // 7, C 5: k 8 picks B, and k 4 meets none, so the fallback below gives C, the
                // lowest.
                foreach (DataRow drResult in resultTable.Rows) {
                    lowestResult = drResult["ID"].ToString();
                    if (k >= Convert.ToDouble(drResult["CutoffMod"])) {
                        selectedResult = lowestResult;
                        break;
                    }
                }
                // With no definitions for the subject area both strings stay empty, and the row
                // then falls to the empty-row removal if its comment is blank too.
                if (selectedResult.Length < 1) {
                    selectedResult = lowestResult;
                }
                dr["ResultID"] = selectedResult;
                #endregion
            }
        }

        //remove if empty standards
        for (var i = 0; i < _dtStandards.Rows.Count; i++) {
            // Trim turns the five-space placeholder into an empty string, so a calculated row with
            // no matched result and no comment is removed as well.
            if (_dtStandards.Rows[i]["ResultID"].ToString().Trim() == "" && _dtStandards.Rows[i]["Comment"].ToString().Trim() == "") {
                _dtStandards.Rows[i].Delete();
            }
        }
        // Commits the ResultID edits and drops rows marked deleted, so later DefaultView filters
        // in GetStdBenValue see only the kept rows.
        _dtStandards.AcceptChanges();

        //BENCHMARKS
        string bmSQL = "SELECT 0 AS Calculated, SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, BenchmarkInstanceID, Date, 0 AS ResultPercent, ResultID, Comment, Term FROM "
                    + bmTable1 + " WHERE StuRefNum = " + StuRefNum
                    + " UNION SELECT 1 AS Calculated, SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, BenchmarkInstanceID, Date, ResultPercent, SPACE(5) AS ResultID, Comment, Term FROM "
                    + bmTable2 + " WHERE StuRefNum = " + StuRefNum + ";";

        _dtBenchmarks = TelmeLio.DataAccess.RunSqlQuerywithDataTable(bmSQL);
        // Same case-sensitive filtering as the standards table, so results that differ only in
        // letter case stay distinct.
        _dtBenchmarks.CaseSensitive = true; //used to maintain case of the results eg: IMP / Imp / Imp
        foreach (DataRow dr in _dtBenchmarks.Rows) {
            // Uses the same rounding and cutoff mapping as the standards loop above, against the
            // same result definitions for the row's subject area.
            if (dr["Calculated"].ToString() == "1") {
                double k = 0.0; //to get to 0 decimals (keeps from rounding errors)
                dVal = Convert.ToDouble(dr["ResultPercent"]);
                dVal = dVal * 10.0;
                k = Math.Round(dVal, 0, MidpointRounding.AwayFromZero);
                k = k / 10.0;
                dVal = k / 10.0;
                if (dVal < 0.0) {
                    dVal = 0.0;
                }
                k = Math.Round(dVal, 0, MidpointRounding.AwayFromZero);

                //Compare to the numbers in the Results Defs Table  
                string subjectAreaId = Common_thread_safe.CleanDataTableSelectLiterals(dr["SubjectAreaID"].ToString());

                #region DataView.RowFilter (memory issues) - v8.0
                DataView dVResults = new DataView(dt, "SubjectAreaID='" + subjectAreaId + "'", "CutoffMod DESC", DataViewRowState.CurrentRows);
                DataTable resultTable = dVResults.ToTable();
                string selectedResult = ""; //pick up if in the middle of a loop
                string lowestResult = ""; //remember/record the lowest result, in case of lower than lowest
                foreach (DataRow drResult in resultTable.Rows) {
                    lowestResult = drResult["ID"].ToString();
                    if (k >= Convert.ToDouble(drResult["CutoffMod"])) {
                        selectedResult = lowestResult;
                        break;
                    }
                }
                if (selectedResult.Length < 1) {
                    selectedResult = lowestResult;
                }
                dr["ResultID"] = selectedResult;
                #endregion
            }
        }

        //remove if empty
        for (var i = 0; i < _dtBenchmarks.Rows.Count; i++) {
            // The five-space placeholder trims to empty here too, matching the standards removal.
            if (_dtBenchmarks.Rows[i]["ResultID"].ToString().Trim() == "" && _dtBenchmarks.Rows[i]["Comment"].ToString().Trim() == "") {
                _dtBenchmarks.Rows[i].Delete();
            }
        }
        _dtBenchmarks.AcceptChanges();
    }

    private static string[] termNames_dummy = new string[37];

	/// <summary>
	/// Static, so one 37-slot array is shared by every request to this page in the application
	/// domain, not held per page instance.
	/// </summary>
	private static string[] condTermNames = new string[37];

    private static string[] yearCondTermNames_dummy = new string[37];

}
