/*
 * Saves a teacher's per-student assessment notes and per-assessment descriptions and dates into
 * competency tables whose names depend on the current year and building, and publishes assessments
 * from a button. SaveAssessmentNote checks whether a result row already exists for the student and
 * assessment, then either updates its note or inserts a new row that also records the course
 * section's teacher. It returns a JSON status object by writing straight to the response and
 * ending the request. SaveAssessmentDesc updates one assessment row's description and date, and
 * btn_publish_Click publishes with today's date before refreshing the page's assessment display.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using Newtonsoft.Json;

public partial class edit_competency_assessments_student : System.Web.UI.Page
{
    /// <summary>
    /// Reached from client script as a page method with session access enabled; it returns nothing
    /// and instead writes its JSON result itself.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static void SaveAssessmentNote(string CourseNumber, string SectionID, string GradeTermCode, string SubjectAreaID,
                                          string StandardID, string BenchmarkID, string BenchmarkGroupID, string AssessmentID,
                                          string StuRefNum, string theScoreNote)
    {
        string gradestablename_compbenchmarkresults = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");
        string gradestablename_sbresults = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");
        string aTablename_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        // clean strings for sql injection threats:
        string BenchmarkIDClean = GalmeNia.Common_thread_safe.StringCleaner(BenchmarkID);
        string BenchmarkGroupIDclean = GalmeNia.Common_thread_safe.StringCleaner(BenchmarkGroupID);
        string SubjectAreaIDclean = GalmeNia.Common_thread_safe.StringCleaner(SubjectAreaID);
        string StandardIDclean = GalmeNia.Common_thread_safe.StringCleaner(StandardID);
        string AssessmentIDclean = GalmeNia.Common_thread_safe.StringCleaner(AssessmentID);
        string GradeTermCodeclean = GalmeNia.Common_thread_safe.StringCleaner(GradeTermCode);
        string StuRefNumclean = GalmeNia.Common_thread_safe.StringCleaner(StuRefNum);
        // The note arrives URL-encoded, so it is decoded before the blank test; an encoded space
        // such as "%20" becomes " " and is then stored as NULL.
        theScoreNote = System.Web.HttpUtility.UrlDecode(theScoreNote);
        if (theScoreNote.Trim() == "")
        {
            // Left unquoted so the concatenated SQL sets a real NULL rather than the text NULL.
            theScoreNote = "NULL";
        }
        else
        {
            theScoreNote = GalmeNia.Common_thread_safe.StringCleaner(theScoreNote);
            // Quotes are added here, not in the statement text, because the same variable must
            // also be able to carry the unquoted NULL.
            theScoreNote = "'" + theScoreNote + "'";
        }

        ReturnSavedStandBench standResult = new ReturnSavedStandBench();
        // CourseNumber and SectionID go through Convert.ToInt32, so non-numeric input throws
        // before any SQL runs; the next line reads Rows[0], so a teacher row must exist for the
        // section's teacher number.
        int theTeacherNumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(System.Convert.ToInt32(CourseNumber), System.Convert.ToInt32(SectionID));
        string theTeacher = GalmeNia.Common_thread_safe.StringCleaner(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Teacher FROM " + aTablename_Teachers + " WHERE TeacherNumber = " + theTeacherNumber + ";").Rows[0]["Teacher"].ToString());

        string sqlcmd = "";
        string sqlcmddata = "";
        string sqlcmdinsert = "";
        // Any matching result row means only its ScoreNote is changed; with no match a full row is
        // inserted, including the teacher name looked up above.
        if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + gradestablename_compbenchmarkresults + " WHERE CourseNumber = "
                + CourseNumber + " AND SectionID = " + SectionID + " AND TeacherNumber = " + theTeacherNumber
                + " AND GradeTermCode = '" + GradeTermCodeclean + "' AND SubjectAreaID = '" + SubjectAreaIDclean + "' AND BenchmarkGroupID = '" + BenchmarkGroupIDclean + "' AND BenchmarkID = '" + BenchmarkIDClean + "'"
                + " AND AssessmentID = '" + AssessmentIDclean + "' AND StuRefNum = '" + StuRefNumclean + "';").Rows.Count > 0)
        {
            sqlcmddata = sqlcmddata + "UPDATE " + gradestablename_compbenchmarkresults + " SET ScoreNote = " + theScoreNote + " WHERE CourseNumber = " + CourseNumber
                + " AND SectionID = " + SectionID + " AND TeacherNumber = " + theTeacherNumber
                + " AND GradeTermCode = '" + GradeTermCodeclean + "' AND SubjectAreaID = '" + SubjectAreaIDclean + "' AND StandardID = '" + StandardIDclean + "' AND BenchmarkGroupID = '" + BenchmarkGroupIDclean + "' AND BenchmarkID = '" + BenchmarkIDClean + "'"
                + " AND AssessmentID = '" + AssessmentIDclean + "' AND StuRefNum = '" + StuRefNumclean + "';";
        }
        else
        {
            sqlcmdinsert = sqlcmdinsert + "INSERT INTO " + gradestablename_compbenchmarkresults + " (CourseNumber, SectionID, GradeTermCode, SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, AssessmentID, TeacherNumber, Teacher, StuRefNum, ScoreNote) "
                + "VALUES (" + CourseNumber + ", " + SectionID + ",'" + GradeTermCodeclean + "', '" + SubjectAreaIDclean + "', '" + StandardIDclean + "', '" + BenchmarkGroupIDclean + "', '" + BenchmarkIDClean + "', '" + AssessmentIDclean + "', "
                + theTeacherNumber + ", '" + theTeacher + "', '" + StuRefNumclean + "', " + theScoreNote + ");";
        }

        int rows = 0;
        // Exactly one of the two strings is filled by the branch above, so the concatenation sends
        // a single statement in one transaction.
        if ((sqlcmddata != "") || (sqlcmdinsert != ""))
        {
            rows = TelmeLio.DataAccess.RunNonQueryTransaction(sqlcmddata + sqlcmdinsert);
        }
        // The affected-row count decides the status: one or more gives "OK" and echoes the
        // original StuRefNum, while zero gives "Error" with an empty StuRefNum and color "0".
        if (rows > 0)
        {
            standResult.message = "OK";
            standResult.StuRefNum = StuRefNum;
        }
        else
        {
            standResult.color = "0";
            standResult.message = "Error";
            standResult.StuRefNum = "";
        }

        string theAssessmentResult = Newtonsoft.Json.JsonConvert.SerializeObject(standResult, Newtonsoft.Json.Formatting.Indented);
        // The response is cleared so the body holds only the JSON. SuppressContent stops later
        // page output from being added, and CompleteRequest skips the rest of the request
        // pipeline.
        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(theAssessmentResult);
        HttpContext.Current.Response.Flush();
        HttpContext.Current.Response.SuppressContent = true;
        HttpContext.Current.ApplicationInstance.CompleteRequest();
    }
    /// <summary>
    /// Updates only an existing assessment row matched on course, section, term, standard,
    /// benchmark and assessment. No row is inserted, so an unmatched key leaves zero rows affected.
    /// </summary>
    public static void SaveAssessmentDesc(string CourseNumber, string SectionID, string GradeTermCode,
                                          string StandardID, string BenchmarkID, string AssessmentID,
                                          string assessment_Desc, string assignment_date)
    {
        string gradestablename_comppendingassessments = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessments");

        // clean strings for sql injection threats:
        string BenchmarkIDClean = GalmeNia.Common_thread_safe.StringCleaner(BenchmarkID);
        string StandardIDclean = GalmeNia.Common_thread_safe.StringCleaner(StandardID);
        string AssessmentIDclean = GalmeNia.Common_thread_safe.StringCleaner(AssessmentID);
        string CourseNumberclean = GalmeNia.Common_thread_safe.StringCleaner(CourseNumber);
        string SectionIDclean = GalmeNia.Common_thread_safe.StringCleaner(SectionID);
        string GradeTermCodeclean = GalmeNia.Common_thread_safe.StringCleaner(GradeTermCode);
        // Handled like the score note: decoded, blank or whitespace becomes an unquoted NULL, and
        // anything else is cleaned and quoted.
        string theAssessmentDesc = System.Web.HttpUtility.UrlDecode(assessment_Desc);
        // To be able to insert a NULL into SQL database, you have to insert the NULL without an apostrophe in front otherwise it gets saved
        // as a string and text and not NULL.
        if (theAssessmentDesc.Trim() == "")
        {
            theAssessmentDesc = "NULL";
        }
        else
        {
            theAssessmentDesc = GalmeNia.Common_thread_safe.StringCleaner(theAssessmentDesc);
            theAssessmentDesc = "'" + theAssessmentDesc + "'";
        }
        // An empty date becomes NULL; any other value is converted by ReformatDateForMySQL into
        // the database's date form and then quoted.
        if (assignment_date != "")
        {
            assignment_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(assignment_date);
            assignment_date = "'" + assignment_date + "'";
        }
        else
        {
            assignment_date = "NULL";
        }

        ReturnSavedAssessmentDesc theResult = new ReturnSavedAssessmentDesc();

        string sqlcmdupdate = "";
        sqlcmdupdate = sqlcmdupdate + "UPDATE " + gradestablename_comppendingassessments + " SET AssessmentDesc = " + theAssessmentDesc + " , AssessmentDate = " + assignment_date
          + " WHERE CourseNumber = '" + CourseNumberclean + "' AND SectionID = '" + SectionIDclean + "' AND GradeTermCode = '" + GradeTermCodeclean
          + "' AND StandardID = '" + StandardIDclean + "' AND BenchmarkID = '" + BenchmarkIDClean + "' AND AssessmentID = '" + AssessmentIDclean + "';";

        int rows = 0;
        if (sqlcmdupdate != "")
        {
            rows = TelmeLio.DataAccess.RunNonQueryTransaction(sqlcmdupdate);
        }
        // The message is set from the affected-row count, "OK" for one or more rows and "Error"
        // for zero.
        if (rows > 0)
        {
            theResult.message = "OK";
        }
        else
        {
            theResult.message = "Error";
        }
    }
    
    protected void btn_publish_Click(object sender, System.EventArgs e)
    {
        // Publish Assessment
        int theSessionTermCode = Convert.ToInt32(AldaTor.Gradebook.GetSessionObj("DefaultTermCode"));
        // Builds month/day/year without zero padding, so month 3 and day 7 give "3/7/" followed by
        // the four-digit year. The result is then passed to ReformatDateForMySQL.
        string theCurrentDate = (System.DateTime.Now.Date.Month.ToString() + "/" + System.DateTime.Now.Date.Day.ToString() + "/" + System.DateTime.Now.Date.Year.ToString());
        theCurrentDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(theCurrentDate);
        // Publishing uses the session's DefaultTermCode converted to an integer, so a missing or
        // non-numeric value throws here.
        PublishAssignments(theCurrentDate, theSessionTermCode);
        // The publish panel is refreshed first, and then LoadAssessments reloads the assessment
        // data so the page shows the published state.
        update_panel_publish.Update();
        LoadAssessments();
    }
}
