/*
 * Copies incoming benchmark results for the current terms into the stored benchmark tables. It
 * then binds the incoming rows to the rpt_benchmarks control. Existing stored rows are loaded once
 * into DataTables at the start. Incoming rows are then handled in two passes, first the calculated
 * (percent) results and then the raw (ResultID) results. Within each pass, rows are grouped by
 * teacher and matched against those snapshots on a nine-column key. Each match produces DELETE,
 * UPDATE or INSERT text, which is chained with marker tokens and then split and run in
 * transactions of at most 500 statements. For each teacher, deletes run first, then updates, then
 * inserts.
 */
using System;
using System.Data;
using System.Web;
using Telerik.Web.UI;
using TelmeLio;
using TelmeLioApis;
using PrireTia;
using GalmeNia;
using ZENRETIXClasses;
using ZENRETIXIdentity;
using TWSecurity;
using AAPortal.Interfaces;
using System.Diagnostics;
using HtmlAgilityPack;
using ZENRETIXEmailEngine;
using System.Web.Script.Serialization;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using KellermanSoftware.NetEmailValidation;
using RestSharp;
using FileHelpers;
using System.Net.Http.Headers;
using System.Data.SqlClient;

public partial class tge_gradebook_entry : System.Web.UI.Page
{
    #region Procedures (4)

    /// <summary>
    /// Needs GetTermCodeListAlpha to return a list that can sit inside SQL IN (...), since it is
    /// spliced in as is. The method returns nothing, and its only visible output is the database
    /// writes and the repeater binding.
    /// </summary>
    protected void ImportGradebookBenchmarkResults()
    {
        // Each base name goes through SqlTableDefinitions.GetYearAndBuildingNumTablename to give
        // the table name used in every statement below. These four names are the only table
        // references in the method.
        string SB_BenchmarkResults_TABLE = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
        string SB_BenchmarkResultsCalculated_TABLE = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
        string Incoming_BenchmarkResults_TABLE = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResults");
        string Incoming_BenchmarkResultsCalculated_TABLE = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsCalculated");
        // Get current term code list
        string TermCodeListAlpha = GetTermCodeListAlpha();
        // Get existing results
        DataTable dtSB_BenchmarkResults = DataAccess.RunSqlQuerywithDataTable("SELECT Teacher , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , BenchmarkInstanceID , Date_Format(Date, '%m/%d/%Y') AS ResultDate , ResultID , Comment , Term , GradeLevel , Year , StuRefNum FROM " + SB_BenchmarkResults_TABLE + " WHERE Term IN (" + TermCodeListAlpha + ");");
        // IFNULL turns a missing percent into 0, because Convert.ToInt32 on DBNull would throw
        // when the row is read later. Dates are formatted as mm/dd/yyyy text in every query, so
        // the DataTable.Select string comparisons line up between incoming and stored rows.
        DataTable dtSB_BenchmarkResultsCalculated = DataAccess.RunSqlQuerywithDataTable("SELECT Teacher , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , BenchmarkInstanceID , Date_Format(Date, '%m/%d/%Y') AS ResultDate , IFNULL(ResultPercent, 0) AS ResultPercent , Comment , Term , GradeLevel , Year , StuRefNum FROM " + SB_BenchmarkResultsCalculated_TABLE + " WHERE Term IN (" + TermCodeListAlpha + ");");
        // The incoming tables name the teacher column TeacherName, while the stored tables name it
        // Teacher. The stored teacher is written from TeacherName and is not part of the match
        // key.
        DataTable dtIncoming_BenchmarkResultsCalculated = DataAccess.RunSqlQuerywithDataTable("SELECT TeacherName , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , BenchmarkInstanceID , Date_Format(Date, '%m/%d/%Y') AS ResultDate , IFNULL(ResultPercent, 0) AS ResultPercent , Comment , Term , GradeLevel , Year , StuRefNum FROM " + Incoming_BenchmarkResultsCalculated_TABLE + " WHERE Term IN (" + TermCodeListAlpha + ");");
        // Get distinct list of teachers to process
        DataTable dt_teachers = GalmeNia.Common_thread_safe.SelectDistinct(dtIncoming_BenchmarkResultsCalculated, "TeacherName");
        // Process 1 teacher at a time
        for (int i = 0; i <= dt_teachers.Rows.Count - 1; i++)
        {
            // The statement buffers are reset for each teacher, so each teacher's changes are
            // fully written before the next teacher's rows are read.
            string sqlInsert = "";
            string sqlUpdate = "";
            string sqlDelete = "";
            string TeacherName = Convert.ToString(dt_teachers.Rows[i]["TeacherName"]);
            // The Clean form of a value is used only inside DataTable.Select filters, and the
            // Format form only inside SQL sent to the database. Swapping them would change how
            // quotes and special characters are handled in each context.
            string TeacherNameClean = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(TeacherName);
            string TeacherNameFormat = GalmeNia.Common_thread_safe.StringCleaner(TeacherName);
            foreach (DataRow dr in dtIncoming_BenchmarkResultsCalculated.Select("TeacherName = '" + TeacherNameClean + "'"))
            {
                string SubjectAreaID = Convert.ToString(dr["SubjectAreaID"]);
                string StandardID = Convert.ToString(dr["StandardID"]);
                string BenchmarkGroupID = Convert.ToString(dr["BenchmarkGroupID"]);
                string BenchmarkID = Convert.ToString(dr["BenchmarkID"]);
                string BenchmarkInstanceID = Convert.ToString(dr["BenchmarkInstanceID"]);
                string ResultsDate = Convert.ToString(dr["ResultDate"]);
                // If the column holds a fraction, Convert.ToInt32 rounds it and sends ties to the
                // even number. For example, 87.5 becomes 88 and 86.5 becomes 86.
                int ResultPercent = Convert.ToInt32(dr["ResultPercent"]);
                string Comment = Convert.ToString(dr["Comment"]);
                string Term = Convert.ToString(dr["Term"]);
                int GradeLevel = Convert.ToInt32(dr["GradeLevel"]);
                int Year = Convert.ToInt32(dr["Year"]);
                long StuRefNum = Convert.ToInt64(dr["StuRefNum"]);
                // Convert to sql enabled value
                string SubjectAreaIDClean = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(SubjectAreaID);
                string SubjectAreaIDFormat = GalmeNia.Common_thread_safe.StringCleaner(SubjectAreaID);
                string StandardIDClean = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(StandardID);
                string StandardIDFormat = GalmeNia.Common_thread_safe.StringCleaner(StandardID);
                string BenchmarkGroupIDClean = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(BenchmarkGroupID);
                string BenchmarkGroupIDFormat = GalmeNia.Common_thread_safe.StringCleaner(BenchmarkGroupID);
                string BenchmarkIDClean = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(BenchmarkID);
                string BenchmarkIDFormat = GalmeNia.Common_thread_safe.StringCleaner(BenchmarkID);
                // BenchmarkInstanceID has no Clean form, so the filters below embed its raw value
                // inside quotes.
                string BenchmarkInstanceIDFormat = GalmeNia.Common_thread_safe.StringCleaner(BenchmarkInstanceID);
                string TermFormat = GalmeNia.Common_thread_safe.StringCleaner(Term);
                // An empty comment becomes the bare SQL keyword NULL, and any other comment
                // becomes a quoted, cleaned literal. For example, "" gives NULL, while Good gives
                // 'Good'.
                string CommentNull = "";
                if ((Comment != ""))
                {
                    CommentNull = ("'" + GalmeNia.Common_thread_safe.StringCleaner(Comment) + "'");
                }
                else
                {
                    CommentNull = "NULL";
                }
                // Looks up stored raw results with the same subject, standard, group, benchmark,
                // instance, date, grade, year and student. Teacher, Term and Comment are not part
                // of the match, so those values are overwritten rather than treated as a new row.
                DataRow[] drcheck1 = dtSB_BenchmarkResults.Select("SubjectAreaID = '" + SubjectAreaIDClean + "' AND StandardID = '" + StandardIDClean + "' AND BenchmarkGroupID = '" + BenchmarkGroupIDClean + "' AND BenchmarkID = '" + BenchmarkIDClean + "' AND BenchmarkInstanceID = '" + BenchmarkInstanceID + "' AND ResultDate = '" + ResultsDate + "' AND GradeLevel = " + GradeLevel + " AND Year = " + Year + " AND StuRefNum = " + StuRefNum);
                DataRow[] drcheck2 = dtSB_BenchmarkResultsCalculated.Select("SubjectAreaID = '" + SubjectAreaIDClean + "' AND StandardID = '" + StandardIDClean + "' AND BenchmarkGroupID = '" + BenchmarkGroupIDClean + "' AND BenchmarkID = '" + BenchmarkIDClean + "' AND BenchmarkInstanceID = '" + BenchmarkInstanceID + "' AND ResultDate = '" + ResultsDate + "' AND GradeLevel = " + GradeLevel + " AND Year = " + Year + " AND StuRefNum = " + StuRefNum);
                // Runs only after both lookups, because the snapshots hold mm/dd/yyyy text. The
                // SQL statements, by contrast, need the reformatted value, so moving this line
                // earlier would make every lookup miss.
                ResultsDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(ResultsDate);
                // A calculated result takes the place of any stored raw result with the same key,
                // so the raw row is deleted.
                if (drcheck1.Length > 0)
                {
                    // Each statement ends with the EndOfDeleteSQL marker, not a semicolon, and the
                    // batching step below splits on that marker. The marker directly follows
                    // StuRefNum with no space, and splitting removes it again.
                    sqlDelete = (sqlDelete + ("DELETE FROM " + SB_BenchmarkResults_TABLE + " WHERE SubjectAreaID = '" + SubjectAreaIDFormat + "' AND StandardID = '" + StandardIDFormat + "' AND BenchmarkGroupID = '" + BenchmarkGroupIDFormat + "' AND BenchmarkID = '" + BenchmarkIDFormat + "' AND BenchmarkInstanceID = '" + BenchmarkInstanceIDFormat + "' AND Date = '" + ResultsDate + "' AND GradeLevel = " + GradeLevel + " AND Year = " + Year + " AND StuRefNum = " + StuRefNum + "EndOfDeleteSQL"));
                }
                // If a stored calculated row exists, it is updated in place. Otherwise a new one
                // is inserted, so each incoming row produces exactly one of these two statements.
                if (drcheck2.Length > 0)
                {
                    sqlUpdate = (sqlUpdate + ("UPDATE " + SB_BenchmarkResultsCalculated_TABLE + " SET ResultPercent = " + ResultPercent + " , Teacher = '" + TeacherNameFormat + "' , Comment = " + CommentNull + " , Term = '" + TermFormat + "' WHERE SubjectAreaID = '" + SubjectAreaIDFormat + "' AND StandardID = '" + StandardIDFormat + "' AND BenchmarkGroupID = '" + BenchmarkGroupIDFormat + "' AND BenchmarkID = '" + BenchmarkIDFormat + "' AND BenchmarkInstanceID = '" + BenchmarkInstanceIDFormat + "' AND Date = '" + ResultsDate + "' AND GradeLevel = " + GradeLevel + " AND Year = " + Year + " AND StuRefNum = " + StuRefNum + "EndOfUpdateSQL"));
                }
                else
                {
                    sqlInsert = (sqlInsert + ("INSERT INTO " + SB_BenchmarkResultsCalculated_TABLE + " (SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, BenchmarkInstanceID, Date, ResultPercent, Teacher, Comment, Term, GradeLevel, Year, StuRefNum) VALUES ('" + SubjectAreaIDFormat + "', '" + StandardIDFormat + "', '" + BenchmarkGroupIDFormat + "', '" + BenchmarkIDFormat + "', '" + BenchmarkInstanceIDFormat + "', '" + ResultsDate + "', " + ResultPercent + ", '" + TeacherNameFormat + "', " + CommentNull + ", '" + TermFormat + "', " + GradeLevel + ", " + Year + ", " + StuRefNum + ")EndOfInsertSQL"));
                }
            }
            // Deletes run before updates and inserts within the same teacher. Because the update
            // and insert targets are a different table here, the order only governs which writes
            // happen first if a later batch fails.
            if (sqlDelete != "")
            {
                // run delete
                string sqlDelete_Text = "";
                // Every statement ends with the marker, so the split always leaves one trailing
                // empty element. The loop bound of Length minus two skips it. For example, 3
                // statements give 4 elements, and x runs from 0 to 2.
                string[] sqlDelete_Strings = sqlDelete.Split(new string[] { "EndOfDeleteSQL" }, StringSplitOptions.None);
                int iDelete = 0;
                for (int x = 0; x <= (sqlDelete_Strings.Length - 1) - 1; x++)
                {
                    sqlDelete_Text = (sqlDelete_Text + (sqlDelete_Strings[x] + ";"));
                    iDelete = (iDelete + 1);
                    // Statements are joined with semicolons and sent as one RunNonQueryTransaction
                    // call per 500. For example, 1,203 deletes go out as batches of 500, 500 and
                    // 203.
                    if ((iDelete >= 500) && (sqlDelete_Text != ""))
                    {
                        DataAccess.RunNonQueryTransaction(sqlDelete_Text);
                        sqlDelete_Text = "";
                        iDelete = 0;
                    }
                }
                // Sends whatever is left after the last full batch of 500. It runs nothing when
                // the count was an exact multiple of 500.
                if (((iDelete > 0) && (sqlDelete_Text != "")))
                {
                    DataAccess.RunNonQueryTransaction(sqlDelete_Text);
                    sqlDelete_Text = "";
                    iDelete = 0;
                }
            }
            // Updates use the same split-and-batch scheme with their own marker, so changing one
            // marker string means changing it in both the build step and the split step.
            if (sqlUpdate != "")
            {
                // run update
                string sqlUpdate_Text = "";
                // Splitting on EndOfUpdateSQL only works if no value inside the statements
                // contains that text.
                string[] sqlUpdate_Strings = sqlUpdate.Split(new string[] { "EndOfUpdateSQL" }, StringSplitOptions.None);
                int iUpdate = 0;
                for (int x = 0; x <= (sqlUpdate_Strings.Length - 1) - 1; x++)
                {
                    sqlUpdate_Text = (sqlUpdate_Text + (sqlUpdate_Strings[x] + ";"));
                    iUpdate = (iUpdate + 1);
                    if ((iUpdate >= 500) && (sqlUpdate_Text != ""))
                    {
                        DataAccess.RunNonQueryTransaction(sqlUpdate_Text);
                        sqlUpdate_Text = "";
                        iUpdate = 0;
                    }
                }
                if (((iUpdate > 0) && (sqlUpdate_Text != "")))
                {
                    DataAccess.RunNonQueryTransaction(sqlUpdate_Text);
                    sqlUpdate_Text = "";
                    iUpdate = 0;
                }
            }
            // Inserts are sent last and use the same batching of 500 per transaction.
            if (sqlInsert != "")
            {
                // run insert
                string sqlInsert_Text = "";
                string[] sqlInsert_Strings = sqlInsert.Split(new string[] { "EndOfInsertSQL" }, StringSplitOptions.None);
                int iInsert = 0;
                for (int x = 0; x <= (sqlInsert_Strings.Length - 1) - 1; x++)
                {
                    sqlInsert_Text = (sqlInsert_Text + (sqlInsert_Strings[x] + ";"));
                    iInsert = (iInsert + 1);
                    if ((iInsert >= 500) && (sqlInsert_Text != ""))
                    {
                        DataAccess.RunNonQueryTransaction(sqlInsert_Text);
                        sqlInsert_Text = "";
                        iInsert = 0;
                    }
                }
                if (((iInsert > 0) && (sqlInsert_Text != "")))
                {
                    DataAccess.RunNonQueryTransaction(sqlInsert_Text);
                    sqlInsert_Text = "";
                    iInsert = 0;
                }
            }
        }
        // Process other data
        DataTable dtIncoming_BenchmarkResults = DataAccess.RunSqlQuerywithDataTable("SELECT TeacherName , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , BenchmarkInstanceID , Date_Format(Date, '%m/%d/%Y') AS ResultDate , ResultID , Comment , Term , GradeLevel , Year , StuRefNum FROM " + Incoming_BenchmarkResults_TABLE + " WHERE Term IN (" + TermCodeListAlpha + ");");
        // The raw incoming results are queried only now, after every calculated result has been
        // written. The matching below still uses the stored snapshots loaded at the top of the
        // method.
        DataTable dt_teachers2 = GalmeNia.Common_thread_safe.SelectDistinct(dtIncoming_BenchmarkResults, "TeacherName");
        // Mirrors the first pass with the tables reversed: a raw result removes the matching
        // calculated row and then updates or inserts into the raw table.
        for (int i = 0; i <= dt_teachers2.Rows.Count - 1; i++)
        {
            string sqlInsert = "";
            string sqlUpdate = "";
            string sqlDelete = "";
            string TeacherName = Convert.ToString(dt_teachers2.Rows[i]["TeacherName"]);
            string TeacherNameClean = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(TeacherName);
            string TeacherNameFormat = GalmeNia.Common_thread_safe.StringCleaner(TeacherName);
            foreach (DataRow dr in dtIncoming_BenchmarkResults.Select("TeacherName = '" + TeacherNameClean + "'"))
            {
                string SubjectAreaID = Convert.ToString(dr["SubjectAreaID"]);
                string StandardID = Convert.ToString(dr["StandardID"]);
                string BenchmarkGroupID = Convert.ToString(dr["BenchmarkGroupID"]);
                string BenchmarkID = Convert.ToString(dr["BenchmarkID"]);
                string BenchmarkInstanceID = Convert.ToString(dr["BenchmarkInstanceID"]);
                string ResultsDate = Convert.ToString(dr["ResultDate"]);
                // ResultID is handled as text. An empty value is written as SQL NULL rather than
                // an empty string, as the branch below shows.
                string ResultID = Convert.ToString(dr["ResultID"]);
                string Comment = Convert.ToString(dr["Comment"]);
                string Term = Convert.ToString(dr["Term"]);
                int GradeLevel = Convert.ToInt32(dr["GradeLevel"]);
                int Year = Convert.ToInt32(dr["Year"]);
                long StuRefNum = Convert.ToInt64(dr["StuRefNum"]);
                // Convert to sql enabled value
                string SubjectAreaIDClean = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(SubjectAreaID);
                string SubjectAreaIDFormat = GalmeNia.Common_thread_safe.StringCleaner(SubjectAreaID);
                string StandardIDClean = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(StandardID);
                string StandardIDFormat = GalmeNia.Common_thread_safe.StringCleaner(StandardID);
                string BenchmarkGroupIDClean = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(BenchmarkGroupID);
                string BenchmarkGroupIDFormat = GalmeNia.Common_thread_safe.StringCleaner(BenchmarkGroupID);
                string BenchmarkIDClean = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(BenchmarkID);
                string BenchmarkIDFormat = GalmeNia.Common_thread_safe.StringCleaner(BenchmarkID);
                string BenchmarkInstanceIDFormat = GalmeNia.Common_thread_safe.StringCleaner(BenchmarkInstanceID);
                string TermFormat = GalmeNia.Common_thread_safe.StringCleaner(Term);
                // For example, an incoming ResultID of 3 becomes '3' in the SQL, and an empty one
                // becomes NULL unquoted.
                string ResultIDInjected = "";
                if ((ResultID != ""))
                {
                    ResultIDInjected = ("'" + GalmeNia.Common_thread_safe.StringCleaner(ResultID) + "'");
                }
                else
                {
                    ResultIDInjected = "NULL";
                }
                string CommentInjected = "";
                if ((Comment != ""))
                {
                    CommentInjected = ("'" + GalmeNia.Common_thread_safe.StringCleaner(Comment) + "'");
                }
                else
                {
                    CommentInjected = "NULL";
                }
                // These lookups search the tables loaded at the start. Rows inserted, updated or
                // deleted by the first pass are not reflected here, so a key written during pass
                // one is judged by its state before this method ran.
                DataRow[] drcheck1 = dtSB_BenchmarkResults.Select("SubjectAreaID = '" + SubjectAreaIDClean + "' AND StandardID = '" + StandardIDClean + "' AND BenchmarkGroupID = '" + BenchmarkGroupIDClean + "' AND BenchmarkID = '" + BenchmarkIDClean + "' AND BenchmarkInstanceID = '" + BenchmarkInstanceID + "' AND ResultDate = '" + ResultsDate + "' AND GradeLevel = " + GradeLevel + " AND Year = " + Year + " AND StuRefNum = " + StuRefNum);
                DataRow[] drcheck2 = dtSB_BenchmarkResultsCalculated.Select("SubjectAreaID = '" + SubjectAreaIDClean + "' AND StandardID = '" + StandardIDClean + "' AND BenchmarkGroupID = '" + BenchmarkGroupIDClean + "' AND BenchmarkID = '" + BenchmarkIDClean + "' AND BenchmarkInstanceID = '" + BenchmarkInstanceID + "' AND ResultDate = '" + ResultsDate + "' AND GradeLevel = " + GradeLevel + " AND Year = " + Year + " AND StuRefNum = " + StuRefNum);
                ResultsDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(ResultsDate);
                // A raw result takes the place of any stored calculated result with the same key,
                // which is deleted from the calculated table.
                if (drcheck2.Length > 0)
                {
                    sqlDelete = (sqlDelete + ("DELETE FROM " + SB_BenchmarkResultsCalculated_TABLE + " WHERE SubjectAreaID = '" + SubjectAreaIDFormat + "' AND StandardID = '" + StandardIDFormat + "' AND BenchmarkGroupID = '" + BenchmarkGroupIDFormat + "' AND BenchmarkID = '" + BenchmarkIDFormat + "' AND BenchmarkInstanceID = '" + BenchmarkInstanceIDFormat + "' AND Date = '" + ResultsDate + "' AND GradeLevel = " + GradeLevel + " AND Year = " + Year + " AND StuRefNum = " + StuRefNum + "EndOfDeleteSQL"));
                }
                // A stored raw row with this key is updated to take the new ResultID, teacher,
                // comment and term. Otherwise a new raw row is inserted.
                if (drcheck1.Length > 0)
                {
                    sqlUpdate = (sqlUpdate + ("UPDATE " + SB_BenchmarkResults_TABLE + " SET ResultID = " + ResultIDInjected + " , Teacher = '" + TeacherNameFormat + "' , Comment = " + CommentInjected + " , Term = '" + TermFormat + "' WHERE SubjectAreaID = '" + SubjectAreaIDFormat + "' AND StandardID = '" + StandardIDFormat + "' AND BenchmarkGroupID = '" + BenchmarkGroupIDFormat + "' AND BenchmarkID = '" + BenchmarkIDFormat + "' AND BenchmarkInstanceID = '" + BenchmarkInstanceIDFormat + "' AND Date = '" + ResultsDate + "' AND GradeLevel = " + GradeLevel + " AND Year = " + Year + " AND StuRefNum = " + StuRefNum + "EndOfUpdateSQL"));
                }
                else
                {
                    sqlInsert = (sqlInsert + ("INSERT INTO " + SB_BenchmarkResults_TABLE + " (SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, BenchmarkInstanceID, Date, ResultID, Teacher, Comment, Term, GradeLevel, Year, StuRefNum) VALUES ('" + SubjectAreaIDFormat + "', '" + StandardIDFormat + "', '" + BenchmarkGroupIDFormat + "', '" + BenchmarkIDFormat + "', '" + BenchmarkInstanceIDFormat + "', '" + ResultsDate + "', " + ResultIDInjected + ", '" + TeacherNameFormat + "', " + CommentInjected + ", '" + TermFormat + "', " + GradeLevel + ", " + Year + ", " + StuRefNum + ")EndOfInsertSQL"));
                }
            }
            // Same delete, update and insert batching as the first pass, again per teacher and at
            // most 500 statements per transaction.
            if (sqlDelete != "")
            {
                // run delete
                string sqlDelete_Text = "";
                string[] sqlDelete_Strings = sqlDelete.Split(new string[] { "EndOfDeleteSQL" }, StringSplitOptions.None);
                int iDelete = 0;
                // The bound again skips the empty element left after the last EndOfDeleteSQL
                // marker.
                for (int x = 0; x <= (sqlDelete_Strings.Length - 1) - 1; x++)
                {
                    sqlDelete_Text = (sqlDelete_Text + (sqlDelete_Strings[x] + ";"));
                    iDelete = (iDelete + 1);
                    if ((iDelete >= 500) && (sqlDelete_Text != ""))
                    {
                        DataAccess.RunNonQueryTransaction(sqlDelete_Text);
                        sqlDelete_Text = "";
                        iDelete = 0;
                    }
                }
                if (((iDelete > 0) && (sqlDelete_Text != "")))
                {
                    DataAccess.RunNonQueryTransaction(sqlDelete_Text);
                    sqlDelete_Text = "";
                    iDelete = 0;
                }
            }
            if (sqlUpdate != "")
            {
                // run update
                string sqlUpdate_Text = "";
                string[] sqlUpdate_Strings = sqlUpdate.Split(new string[] { "EndOfUpdateSQL" }, StringSplitOptions.None);
                int iUpdate = 0;
                for (int x = 0; x <= (sqlUpdate_Strings.Length - 1) - 1; x++)
                {
                    sqlUpdate_Text = (sqlUpdate_Text + (sqlUpdate_Strings[x] + ";"));
                    iUpdate = (iUpdate + 1);
                    if ((iUpdate >= 500) && (sqlUpdate_Text != ""))
                    {
                        DataAccess.RunNonQueryTransaction(sqlUpdate_Text);
                        sqlUpdate_Text = "";
                        iUpdate = 0;
                    }
                }
                if (((iUpdate > 0) && (sqlUpdate_Text != "")))
                {
                    DataAccess.RunNonQueryTransaction(sqlUpdate_Text);
                    sqlUpdate_Text = "";
                    iUpdate = 0;
                }
            }
            if (sqlInsert != "")
            {
                // run insert
                string sqlInsert_Text = "";
                // The insert buffer is split on its own marker. A teacher with no new rows leaves
                // sqlInsert empty and skips this block entirely.
                string[] sqlInsert_Strings = sqlInsert.Split(new string[] { "EndOfInsertSQL" }, StringSplitOptions.None);
                int iInsert = 0;
                for (int x = 0; x <= (sqlInsert_Strings.Length - 1) - 1; x++)
                {
                    sqlInsert_Text = (sqlInsert_Text + (sqlInsert_Strings[x] + ";"));
                    iInsert = (iInsert + 1);
                    if ((iInsert >= 500) && (sqlInsert_Text != ""))
                    {
                        DataAccess.RunNonQueryTransaction(sqlInsert_Text);
                        sqlInsert_Text = "";
                        iInsert = 0;
                    }
                }
                // Flushes the final partial batch of inserts for this teacher.
                if (((iInsert > 0) && (sqlInsert_Text != "")))
                {
                    DataAccess.RunNonQueryTransaction(sqlInsert_Text);
                    sqlInsert_Text = "";
                    iInsert = 0;
                }
            }
        }
        // Merging two tables with different columns adds every column to the result. Calculated
        // rows end up with an empty ResultID and raw rows with an empty ResultPercent.
        DataTable dtMerge = new DataTable();
        dtMerge.Merge(dtIncoming_BenchmarkResultsCalculated);
        dtMerge.Merge(dtIncoming_BenchmarkResults);
        // The repeater shows the incoming rows as read, not the stored tables after the writes.
        rpt_benchmarks.DataSource = dtMerge;
        rpt_benchmarks.DataBind();
    }

    #endregion Procedures
}
