/*
 * Copies one teacher's standards-based benchmark results from the gradebook table into the office
 * result tables for the current year and building, and logs each sent result in an acceptance
 * table. SendGradebookBenchmarkResultsToOffice reads the gradebook rows and the office's existing
 * regular and calculated rows, then compares them in memory. For each result it queues DELETE,
 * UPDATE or INSERT text in marker-delimited strings. The queued statements then run in
 * transactions of up to 500 statements each, group by group in a fixed order.
 * IsAObveDexSpecialScore separately checks a score string against five class score constants.
 */
using System;

namespace AldaTor{
    public partial class Gradebook{
        /// <summary>
        /// A row counts as calculated when IsCalculated is set and it carries a ResultPercent. Such
        /// a row goes to the calculated table and is removed from the regular table. Any other row
        /// with a ResultID or a Comment goes to the regular table and is removed from the
        /// calculated table. Every sent row also gets an acceptance log insert. Rows that match
        /// neither case are skipped.
        /// </summary>
        public static void SendGradebookBenchmarkResultsToOffice(int teacher_number, string teacher_name){
            string results_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
            string results_calculated_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
            string gradebook_results_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
            string results_acceptance_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsAcceptance");
            string grade_acceptance_settings_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_GradeAcceptanceSettings");
            string course_sections_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
            string teachers_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            // The year comes from the building license rather than from the rows. It is used both
            // to match office rows in memory and in every WHERE and VALUES clause.
            int year = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;
            // The cleaned name is pasted directly between quotes in the office Teacher filters and
            // in every UpdateUsername value.
            teacher_name = GalmeNia.Common_thread_safe.StringCleaner(teacher_name);

            // This term list is pasted inside IN (...) in all three queries, so it must already be
            // valid SQL list text.
            string GradeAcceptanceAssessmentTermsSB = PrireTia.Common.GetGradeAcceptanceAssessmentTermsSB();
            // Only the first row of the acceptance settings is read, so the table must hold at
            // least one row, or Rows[0] throws.
            System.Data.DataTable dtGradeAcceptGradeAccess = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FromDate , ToDate , IsGrades , IsGradesMidterm , IsGradesSB , IsYearSemester , IsSemester1 , IsSemester2 , IsQuarter1 , IsQuarter2 , IsQuarter3 , IsQuarter4 , IsTrimester1 , IsTrimester2 , IsTrimester3 , IsHex1 , IsHex2 , IsHex3 , IsHex4 , IsHex5 , IsHex6 , IsYearTrimester , IsSummer FROM " + grade_acceptance_settings_tablename + ";");
            string GradeAcceptanceFromDate = dtGradeAcceptGradeAccess.Rows[0]["FromDate"].ToString();
            // The dates become ready-to-paste SQL literals: an empty date gives the bare keyword
            // NULL, and any other date gives a quoted MySQL date. Every acceptance log insert
            // reuses them.
            if(GradeAcceptanceFromDate == ""){
                GradeAcceptanceFromDate = "NULL";
            }
            else{
                GradeAcceptanceFromDate = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(GradeAcceptanceFromDate) + "'";
            }
            string GradeAcceptanceToDate = dtGradeAcceptGradeAccess.Rows[0]["ToDate"].ToString();
            if(GradeAcceptanceToDate == ""){
                GradeAcceptanceToDate = "NULL";
            }
            else{
                GradeAcceptanceToDate = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(GradeAcceptanceToDate) + "'";
            }
            // The description is quoted here once and then reused unchanged in every acceptance
            // log insert.
            string GradeAcceptanceGradesDescription = "'" + GetGradeAcceptanceGrades() + "'";

            // The first half of the UNION takes rows for course sections the teacher owns, or
            // shares as AdditionalTeacher1 when Teacher2GradebookAccess is 2. The section is found
            // by matching CourseNum to characters 2 to 5 of BenchmarkInstanceID (MySQL SUBSTRING
            // is 1-based). The second half adds rows whose instance ID starts with G for this
            // teacher number, without the section join. Dates come back as mm/dd/yyyy text so they
            // can be compared with the office rows below.
            System.Data.DataTable gradebook_results_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT br.SubjectAreaID , br.StandardID , br.BenchmarkGroupID , br.BenchmarkID , br.BenchmarkInstanceID , DATE_FORMAT(br.Date, '%m/%d/%Y') AS ResultDate , br.ResultID , br.ResultPercent , br.IsCalculated , br.TeacherNumber , br.Teacher , br.Comment , br.Term , br.GradeLevel , br.StuRefNum FROM " + gradebook_results_tablename + " br JOIN " + course_sections_tablename + " cs ON cs.CourseNum = SUBSTRING(br.BenchmarkInstanceID, 2, 4) AND cs.Teacher = br.TeacherNumber WHERE br.Term IN (" + GradeAcceptanceAssessmentTermsSB + ") AND (cs.Teacher = " + teacher_number.ToString() + " OR (cs.AdditionalTeacher1 = " + teacher_number.ToString() + " AND cs.Teacher2GradebookAccess = 2)) UNION SELECT SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , BenchmarkInstanceID , DATE_FORMAT(Date, '%m/%d/%Y') AS ResultDate , ResultID , ResultPercent , IsCalculated , TeacherNumber , Teacher , Comment , Term , GradeLevel , StuRefNum FROM " + gradebook_results_tablename + " WHERE Term IN (" + GradeAcceptanceAssessmentTermsSB + ") AND BenchmarkInstanceId LIKE 'G%' AND TeacherNumber = " + teacher_number.ToString() + ";");
            // This loads the existing office regular results with the same section rules, plus a
            // name match through the teachers table, so the loop can choose between UPDATE and
            // INSERT. ResultDate uses the same mm/dd/yyyy format as the gradebook query, which the
            // in-memory Select below depends on.
            System.Data.DataTable trg_results_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT br.SubjectAreaID , br.StandardID , br.BenchmarkGroupID , br.BenchmarkID , br.BenchmarkInstanceID , DATE_FORMAT(br.Date, '%m/%d/%Y') AS ResultDate , br.ResultID , br.Comment , br.Term , br.GradeLevel , br.Year , br.StuRefNum , br.Teacher FROM " + results_tablename + " br JOIN " + course_sections_tablename + " cs ON cs.CourseNum = SUBSTRING(br.BenchmarkInstanceID, 2, 4) JOIN " + teachers_tablename + " t ON t.TeacherNumber = cs.Teacher AND t.Teacher = br.Teacher WHERE (cs.Teacher = " + teacher_number.ToString() + " OR (cs.AdditionalTeacher1 = " + teacher_number.ToString() + " AND cs.Teacher2GradebookAccess = 2)) AND br.Term IN (" + GradeAcceptanceAssessmentTermsSB + ") UNION SELECT SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , BenchmarkInstanceID , DATE_FORMAT(Date, '%m/%d/%Y') AS ResultDate , ResultID , Comment , Term , GradeLevel , Year , StuRefNum , Teacher FROM " + results_tablename + " WHERE Term IN (" + GradeAcceptanceAssessmentTermsSB + ") AND BenchmarkInstanceId LIKE 'G%' AND Teacher = '" + teacher_name + "';");
            // This loads the existing calculated results in the same way. A NULL ResultPercent
            // reads as 0, but only the presence of a row is used later.
            System.Data.DataTable trg_calculated_results_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT brc.SubjectAreaID , brc.StandardID , brc.BenchmarkGroupID , brc.BenchmarkID , brc.BenchmarkInstanceID , DATE_FORMAT(brc.Date, '%m/%d/%Y') AS ResultDate , IFNULL(brc.ResultPercent, 0) AS ResultPercent , brc.Comment , brc.Term , brc.GradeLevel , brc.Year , brc.StuRefNum , brc.Teacher FROM " + results_calculated_tablename + " brc JOIN " + course_sections_tablename + " cs ON cs.CourseNum = SUBSTRING(brc.BenchmarkInstanceID, 2, 4) JOIN " + teachers_tablename + " t ON t.TeacherNumber = cs.Teacher AND t.Teacher = brc.Teacher WHERE (cs.Teacher = " + teacher_number.ToString() + " OR (cs.AdditionalTeacher1 = " + teacher_number.ToString() + " AND cs.Teacher2GradebookAccess = 2)) AND brc.Term IN (" + GradeAcceptanceAssessmentTermsSB + ") UNION SELECT SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , BenchmarkInstanceID , DATE_FORMAT(Date, '%m/%d/%Y') AS ResultDate , IFNULL(ResultPercent, 0) AS ResultPercent , Comment , Term , GradeLevel , Year , StuRefNum , Teacher FROM " + results_calculated_tablename + " WHERE Term IN (" + GradeAcceptanceAssessmentTermsSB + ") AND BenchmarkInstanceId LIKE 'G%' AND Teacher = '" + teacher_name + "';");

            // Each string collects one kind of statement for one table. Every statement ends with
            // an EndOfDeleteSQL, EndOfUpdateSQL or EndOfInsertSQL marker, and the batch runners
            // below split on that marker.
            string trg_sqla = "", trg_sqlu = "", trgc_sqld = "", trgc_sqlu = "", trg_sqld = "", trg_sqli = "", trac_sqli = "";
            for(int ii_result = 0; ii_result < gradebook_results_dt.Rows.Count; ii_result++){
                string SubjectAreaID = gradebook_results_dt.Rows[ii_result]["SubjectAreaID"].ToString();
                string StandardID = gradebook_results_dt.Rows[ii_result]["StandardID"].ToString();
                string BenchmarkGroupID = gradebook_results_dt.Rows[ii_result]["BenchmarkGroupID"].ToString();
                string BenchmarkID = gradebook_results_dt.Rows[ii_result]["BenchmarkID"].ToString();
                string BenchmarkInstanceID = gradebook_results_dt.Rows[ii_result]["BenchmarkInstanceID"].ToString();
                string ResultDate = gradebook_results_dt.Rows[ii_result]["ResultDate"].ToString();
                string ResultID = gradebook_results_dt.Rows[ii_result]["ResultID"].ToString();
                string ResultPercent = gradebook_results_dt.Rows[ii_result]["ResultPercent"].ToString();
                string Comment = gradebook_results_dt.Rows[ii_result]["Comment"].ToString();
                string Term = gradebook_results_dt.Rows[ii_result]["Term"].ToString();
                // These conversions throw if GradeLevel, StuRefNum, IsCalculated or TeacherNumber
                // is NULL or not numeric, which ends the whole send before any statement runs.
                int GradeLevel = Convert.ToInt32(gradebook_results_dt.Rows[ii_result]["GradeLevel"]);
                long StuRefNum = Convert.ToInt64(gradebook_results_dt.Rows[ii_result]["StuRefNum"]);
                bool IsCalculated = Convert.ToBoolean(gradebook_results_dt.Rows[ii_result]["IsCalculated"]);
                int TeacherNumber = Convert.ToInt32(gradebook_results_dt.Rows[ii_result]["TeacherNumber"]);
                string Teacher = gradebook_results_dt.Rows[ii_result]["Teacher"].ToString();

                // Each text key is cleaned twice: the _dt form is for DataTable.Select filter
                // literals and the _sql form is for SQL string literals, since the two need
                // different escaping.
                string SubjectAreaID_dt = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(SubjectAreaID);
                string SubjectAreaID_sql = GalmeNia.Common_thread_safe.StringCleaner(SubjectAreaID);
                string StandardID_dt = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(StandardID);
                string StandardID_sql = GalmeNia.Common_thread_safe.StringCleaner(StandardID);
                string BenchmarkGroupID_dt = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(BenchmarkGroupID);
                string BenchmarkGroupID_sql = GalmeNia.Common_thread_safe.StringCleaner(BenchmarkGroupID);
                string BenchmarkID_dt = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(BenchmarkID);
                string BenchmarkID_sql = GalmeNia.Common_thread_safe.StringCleaner(BenchmarkID);
                string Teacher_sql = GalmeNia.Common_thread_safe.StringCleaner(Teacher);
                string BenchmarkInstanceID_sql = GalmeNia.Common_thread_safe.StringCleaner(BenchmarkInstanceID);
                string Term_sql = GalmeNia.Common_thread_safe.StringCleaner(Term);

                // An empty ResultID or Comment is stored as SQL NULL instead of an empty string.
                // Non-empty values are cleaned and quoted here, so later statements paste them in
                // without quotes.
                string ResultID_sql = "";
                if(ResultID != ""){
                    ResultID_sql = "'" + GalmeNia.Common_thread_safe.StringCleaner(ResultID) + "'";
                }
                else{
                    ResultID_sql = "NULL";
                }
                string Comment_sql = "";
                if(Comment != ""){
                    Comment_sql = "'" + GalmeNia.Common_thread_safe.StringCleaner(Comment) + "'";
                }
                else{
                    Comment_sql = "NULL";
                }

                // The key here is subject, standard, group, benchmark, instance, date, term, grade
                // level, year and student. A non-empty match means the office already has this
                // exact result. Year is compared with the license year because the gradebook query
                // does not return one.
                System.Data.DataRow[] results_dr = trg_results_dt.Select("SubjectAreaID = '" + SubjectAreaID_dt + "' AND StandardID = '" + StandardID_dt + "' AND BenchmarkGroupID = '" + BenchmarkGroupID_dt + "' AND BenchmarkID = '" + BenchmarkID_dt + "' AND BenchmarkInstanceID = '" + BenchmarkInstanceID + "' AND ResultDate = '" + ResultDate + "' AND Term = '" + Term + "' AND GradeLevel = " + GradeLevel + " AND Year = " + year + " AND StuRefNum = " + StuRefNum + "");
                System.Data.DataRow[] calculated_results_dr = trg_calculated_results_dt.Select("SubjectAreaID = '" + SubjectAreaID_dt + "' AND StandardID = '" + StandardID_dt + "' AND BenchmarkGroupID = '" + BenchmarkGroupID_dt + "' AND BenchmarkID = '" + BenchmarkID_dt + "' AND BenchmarkInstanceID = '" + BenchmarkInstanceID + "' AND ResultDate = '" + ResultDate + "' AND Term = '" + Term + "' AND GradeLevel = " + GradeLevel + " AND Year = " + year + " AND StuRefNum = " + StuRefNum + "");
                // The date is reformatted only after both Select calls, because the office tables
                // in memory still hold mm/dd/yyyy text. Everything below uses the MySQL form.
                ResultDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(ResultDate);

                if(IsCalculated){
                    // A calculated row with an empty percent sends nothing, not even an acceptance
                    // log row.
                    if(ResultPercent != ""){
                        // The percent is stored as an integer in tenths. For example, "87.5"
                        // becomes 875 and "92.34" becomes 923.4, which Convert.ToInt32 rounds to
                        // 923. Text that is not a number throws.
                        int ResultPercent_int = Convert.ToInt32(Convert.ToDouble(ResultPercent)*10);
                        // A calculated result must not also exist as a regular result, so a
                        // matching regular row is queued for deletion.
                        if(results_dr.Length > 0){//delete from regular results
                            trgc_sqld += "DELETE FROM " + results_tablename + " WHERE SubjectAreaID = '" + SubjectAreaID_sql + "' AND StandardID = '" + StandardID_sql + "' AND BenchmarkGroupID = '" + BenchmarkGroupID_sql + "' AND BenchmarkID = '" + BenchmarkID_sql + "' AND BenchmarkInstanceID = '" + BenchmarkInstanceID_sql + "' AND Date = '" + ResultDate + "' AND Term = '" + Term_sql + "' AND GradeLevel = " + GradeLevel + " AND Year = " + year + " AND StuRefNum = " + StuRefNum + "EndOfDeleteSQL";
                        }
                        if(calculated_results_dr.Length > 0){//update calculated results
                            trgc_sqlu += "UPDATE " + results_calculated_tablename + " SET ResultPercent = " + ResultPercent_int + " , Teacher = '" + Teacher_sql + "' , Comment = " + Comment_sql + " , UpdateUsername = '" + teacher_name + "' , UpdateDate = NOW() WHERE SubjectAreaID = '" + SubjectAreaID_sql + "' AND StandardID = '" + StandardID_sql + "' AND BenchmarkGroupID = '" + BenchmarkGroupID_sql + "' AND BenchmarkID = '" + BenchmarkID_sql + "' AND BenchmarkInstanceID = '" + BenchmarkInstanceID_sql + "' AND Date = '" + ResultDate + "' AND Term = '" + Term_sql + "' AND GradeLevel = " + GradeLevel + " AND Year = " + year + " AND StuRefNum = " + StuRefNum + "EndOfUpdateSQL";
                        }
                        else{//insert into calculated results
                            // The ON DUPLICATE KEY UPDATE clause turns this into an update if the
                            // row exists in the database but was not found in the loaded table.
                            trac_sqli += "INSERT INTO " + results_calculated_tablename + " (SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, BenchmarkInstanceID, Date, ResultPercent, Teacher, Comment, Term, GradeLevel, Year, StuRefNum, UpdateUsername, UpdateDate) VALUES ('" + SubjectAreaID_sql + "', '" + StandardID_sql + "', '" + BenchmarkGroupID_sql + "', '" + BenchmarkID_sql + "','" + BenchmarkInstanceID_sql + "','" + ResultDate + "', " + ResultPercent_int + ", '" + Teacher_sql + "', " + Comment_sql + ", '" + Term_sql + "', " + GradeLevel + ", " + year + ", " + StuRefNum + ", '" + teacher_name + "', NOW()) ON DUPLICATE KEY UPDATE ResultPercent = " + ResultPercent_int + " , Teacher = '" + Teacher_sql + "' , Comment = " + Comment_sql + " , UpdateUsername = '" + teacher_name + "' , UpdateDate = NOW()EndOfInsertSQL";
                        }
                        // Every sent calculated result is logged with the acceptance window and
                        // description. IsCalculated is written as C# True or False, which MySQL
                        // reads as boolean keywords.
                        trg_sqli += "INSERT INTO " + results_acceptance_tablename + " (TeacherNumber, TeacherName, StuRefNum , SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, BenchmarkInstanceID, Date , Term , IsCalculated, AcceptanceFromDate, AcceptanceToDate, AcceptanceGradesDescription, UpdateDate) VALUES (" + TeacherNumber + ",'" + Teacher_sql + "'," + StuRefNum + ",'" + SubjectAreaID_sql + "','" + StandardID_sql + "','" + BenchmarkGroupID_sql + "','" + BenchmarkID_sql + "','" + BenchmarkInstanceID_sql + "','" + ResultDate + "','" + Term_sql + "'," + IsCalculated + "," + GradeAcceptanceFromDate + "," + GradeAcceptanceToDate + ", " + GradeAcceptanceGradesDescription + ",  NOW())EndOfInsertSQL";
                    }
                }
                else{
                    // A regular result is sent when it has a result code or only a comment. If
                    // both are empty, nothing is written for the row.
                    if(ResultID != "" || Comment != ""){
                        // This removes any calculated version of the same result, which mirrors
                        // the regular-table delete in the calculated branch.
                        if(calculated_results_dr.Length > 0){//delete from calculated results
                            trg_sqld += "DELETE FROM " + results_calculated_tablename + " WHERE SubjectAreaID = '" + SubjectAreaID_sql + "' AND StandardID = '" + StandardID_sql + "' AND BenchmarkGroupID = '" + BenchmarkGroupID_sql + "' AND BenchmarkID = '" + BenchmarkID_sql + "' AND BenchmarkInstanceID = '" + BenchmarkInstanceID_sql + "' AND Date = '" + ResultDate + "' AND Term = '" + Term_sql + "' AND GradeLevel = " + GradeLevel + " AND Year = " + year + " AND StuRefNum = " + StuRefNum + "EndOfDeleteSQL";
                        }
                        // The update overwrites ResultID and Comment, so an empty gradebook value
                        // clears the office value to NULL.
                        if(results_dr.Length > 0){//update regular results
                            trg_sqlu += "UPDATE " + results_tablename + " SET ResultID = " + ResultID_sql + " , Teacher = '" + Teacher_sql + "' , Comment = " + Comment_sql + " , UpdateUsername = '" + teacher_name + "' , UpdateDate = NOW() WHERE SubjectAreaID = '" + SubjectAreaID_sql + "' AND StandardID = '" + StandardID_sql + "' AND BenchmarkGroupID = '" + BenchmarkGroupID_sql + "' AND BenchmarkID = '" + BenchmarkID_sql + "' AND BenchmarkInstanceID = '" + BenchmarkInstanceID_sql + "' AND Date = '" + ResultDate + "' AND Term = '" + Term_sql + "' AND GradeLevel = " + GradeLevel + " AND Year = " + year + " AND StuRefNum = " + StuRefNum + "EndOfUpdateSQL";
                        }
                        else{//insert into regular results
                            // This is the same upsert pattern as the calculated insert.
                            // ResultID_sql is either a quoted value or NULL.
                            trg_sqla += "INSERT INTO " + results_tablename + " (SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, BenchmarkInstanceID, Date, ResultID, Teacher, Comment, Term, GradeLevel, Year, StuRefNum, UpdateUsername, UpdateDate) VALUES ('" + SubjectAreaID_sql + "', '" + StandardID_sql + "', '" + BenchmarkGroupID_sql + "', '" + BenchmarkID_sql + "','" + BenchmarkInstanceID_sql + "','" + ResultDate + "', " + ResultID_sql + ", '" + Teacher_sql + "', " + Comment_sql + ", '" + Term_sql + "', " + GradeLevel + ", " + year + ", " + StuRefNum + ", '" + teacher_name + "', NOW()) ON DUPLICATE KEY UPDATE ResultID = " + ResultID_sql + " , Teacher = '" + Teacher_sql + "' , Comment = " + Comment_sql + " , UpdateUsername = '" + teacher_name + "' , UpdateDate = NOW()EndOfInsertSQL";
                        }
                        // This log row is identical in shape to the calculated one. Here
                        // IsCalculated is false.
                        trg_sqli += "INSERT INTO " + results_acceptance_tablename + " (TeacherNumber, TeacherName, StuRefNum , SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, BenchmarkInstanceID, Date , Term , IsCalculated, AcceptanceFromDate, AcceptanceToDate, AcceptanceGradesDescription, UpdateDate) VALUES (" + TeacherNumber + ",'" + Teacher_sql + "'," + StuRefNum + ",'" + SubjectAreaID_sql + "','" + StandardID_sql + "','" + BenchmarkGroupID_sql + "','" + BenchmarkID_sql + "','" + BenchmarkInstanceID_sql + "','" + ResultDate + "','" + Term_sql + "'," + IsCalculated + "," + GradeAcceptanceFromDate + "," + GradeAcceptanceToDate + ", " + GradeAcceptanceGradesDescription + ",  NOW())EndOfInsertSQL";
                    }
                }
            }
            // The batch groups run in this order: regular deletes, regular updates, regular
            // inserts, calculated deletes, calculated updates, calculated inserts, then acceptance
            // logs. Because deletes precede inserts in each table, a result that switches between
            // regular and calculated leaves only one copy. Each group runs only when something was
            // queued.
            if(trgc_sqld != ""){
                string trgc_sqlf_ = "";
                // Each statement ends with the marker, so Split leaves an empty last element,
                // which the loop skips by stopping at Length-1.
                string[] trgc_sqlf_arr = trgc_sqld.Split(new string[]{"EndOfDeleteSQL"}, StringSplitOptions.None);
                int i = 0;
                // The marker is replaced with a semicolon so the batch holds several SQL
                // statements in one string.
                for(int ii = 0; ii < trgc_sqlf_arr.Length-1; ii++){
                    trgc_sqlf_ += trgc_sqlf_arr[ii] + ";";
                    i++;
                    // A batch is flushed every 500 statements. For example, 1,203 queued
                    // statements run as 500, 500 and then 203 in the remainder step. A failure in
                    // one transaction does not undo batches that already ran.
                    if(i >= 500 && trgc_sqlf_ != ""){
                        TelmeLio.DataAccess.RunNonQueryTransaction(trgc_sqlf_);
                        trgc_sqlf_ = "";
                        i = 0;
                    }
                }
                // This flushes the remaining statements that did not fill a full batch of 500.
                if(i > 0 && trgc_sqlf_ != ""){
                    TelmeLio.DataAccess.RunNonQueryTransaction(trgc_sqlf_);
                    trgc_sqlf_ = "";
                    i = 0;
                }
            }

            // This runs the regular-result updates with the same split and 500-statement batching.
            if(trg_sqlu != ""){
                string trg_sqlf_ = "";
                string[] trg_sqlf_arr = trg_sqlu.Split(new string[]{"EndOfUpdateSQL"}, StringSplitOptions.None);
                int i = 0;
                for(int ii = 0; ii < trg_sqlf_arr.Length-1; ii++){
                    trg_sqlf_ += trg_sqlf_arr[ii] + ";";
                    i++;
                    if(i >= 500 && trg_sqlf_ != ""){
                        TelmeLio.DataAccess.RunNonQueryTransaction(trg_sqlf_);
                        trg_sqlf_ = "";
                        i = 0;
                    }
                }
                if(i > 0 && trg_sqlf_ != ""){
                    TelmeLio.DataAccess.RunNonQueryTransaction(trg_sqlf_);
                    trg_sqlf_ = "";
                    i = 0;
                }
            }

            // This runs the regular-result upserts. Their marker is EndOfInsertSQL.
            if(trg_sqla != ""){
                string trg_sqlf_ = "";
                string[] trg_sqlf_arr = trg_sqla.Split(new string[]{"EndOfInsertSQL"}, StringSplitOptions.None);
                int i = 0;
                for(int ii = 0; ii < trg_sqlf_arr.Length-1; ii++){
                    trg_sqlf_ += trg_sqlf_arr[ii] + ";";
                    i++;
                    if(i >= 500 && trg_sqlf_ != ""){
                        TelmeLio.DataAccess.RunNonQueryTransaction(trg_sqlf_);
                        trg_sqlf_ = "";
                        i = 0;
                    }
                }
                if(i > 0 && trg_sqlf_ != ""){
                    TelmeLio.DataAccess.RunNonQueryTransaction(trg_sqlf_);
                    trg_sqlf_ = "";
                    i = 0;
                }
            }

            // This runs the calculated-table deletes for results that are now regular, before any
            // calculated updates or inserts run.
            if(trg_sqld != ""){
                string trg_sqlf_ = "";
                string[] trg_sqlf_arr = trg_sqld.Split(new string[]{"EndOfDeleteSQL"}, StringSplitOptions.None);
                int i = 0;
                for(int ii = 0; ii < trg_sqlf_arr.Length-1; ii++){
                    trg_sqlf_ += trg_sqlf_arr[ii] + ";";
                    i++;
                    if(i >= 500 && trg_sqlf_ != ""){
                        TelmeLio.DataAccess.RunNonQueryTransaction(trg_sqlf_);
                        trg_sqlf_ = "";
                        i = 0;
                    }
                }
                if(i > 0 && trg_sqlf_ != ""){
                    TelmeLio.DataAccess.RunNonQueryTransaction(trg_sqlf_);
                    trg_sqlf_ = "";
                    i = 0;
                }
            }

            // This runs the calculated-result updates in batches of 500.
            if(trgc_sqlu != ""){
                string trgc_sqlf_ = "";
                string[] trgc_sqlf_arr = trgc_sqlu.Split(new string[]{"EndOfUpdateSQL"}, StringSplitOptions.None);
                int i = 0;
                for(int ii = 0; ii < trgc_sqlf_arr.Length-1; ii++){
                    trgc_sqlf_ += trgc_sqlf_arr[ii] + ";";
                    i++;
                    if(i >= 500 && trgc_sqlf_ != ""){
                        TelmeLio.DataAccess.RunNonQueryTransaction(trgc_sqlf_);
                        trgc_sqlf_ = "";
                        i = 0;
                    }
                }
                if(i > 0 && trgc_sqlf_ != ""){
                    TelmeLio.DataAccess.RunNonQueryTransaction(trgc_sqlf_);
                    trgc_sqlf_ = "";
                    i = 0;
                }
            }

            // This runs the calculated-result upserts, which trac_sqli collects apart from the
            // acceptance log inserts.
            if(trac_sqli != ""){
                string trac_sqlf_ = "";
                string[] trac_sqlf_arr = trac_sqli.Split(new string[]{"EndOfInsertSQL"}, StringSplitOptions.None);
                int i = 0;
                for(int ii = 0; ii < trac_sqlf_arr.Length-1; ii++){
                    trac_sqlf_ += trac_sqlf_arr[ii] + ";";
                    i++;
                    if(i >= 500 && trac_sqlf_ != ""){
                        TelmeLio.DataAccess.RunNonQueryTransaction(trac_sqlf_);
                        trac_sqlf_ = "";
                        i = 0;
                    }
                }
                if(i > 0 && trac_sqlf_ != ""){
                    TelmeLio.DataAccess.RunNonQueryTransaction(trac_sqlf_);
                    trac_sqlf_ = "";
                    i = 0;
                }
            }

            // The acceptance log inserts run last, so they are written only after the result
            // statements have run.
            if(trg_sqli != ""){
                string trg_sqlf_ = "";
                string[] trg_sqlf_arr = trg_sqli.Split(new string[]{"EndOfInsertSQL"}, StringSplitOptions.None);
                int i = 0;
                for(int ii = 0; ii < trg_sqlf_arr.Length-1; ii++){
                    trg_sqlf_ += trg_sqlf_arr[ii] + ";";
                    i++;
                    if(i >= 500 && trg_sqlf_ != ""){
                        TelmeLio.DataAccess.RunNonQueryTransaction(trg_sqlf_);
                        trg_sqlf_ = "";
                        i = 0;
                    }
                }
                if(i > 0 && trg_sqlf_ != ""){
                    TelmeLio.DataAccess.RunNonQueryTransaction(trg_sqlf_);
                    trg_sqlf_ = "";
                    i = 0;
                }
            }

        }
        /// <summary>
        /// This returns true only when the score string exactly matches one of the five class score
        /// constants. The comparison uses ordinal string equality, so case and spacing must match.
        /// </summary>
        protected static Boolean IsAObveDexSpecialScore(string score){
            return (score == ExemplaryScore || score == MeetingScore || score == ApproachingScore || score == NotYetScore || score == CollectedScore);
        }
    }
}
