/*
 * Builds student-section enrollment records from student-course rows and posts them through the
 * Sdk client, with one report row for every skipped row and every post. The dates for each post
 * come from the cached student-school associations, or from the row's own section dates, clipped
 * to the term's start and end. Program references are attached when the school year begins in 2021
 * through 2025, and a final-grade attempt status when the grading scheme calls for it. A second
 * method fills blank count-date columns in each building's school-data table with computed default
 * Fridays and adds a summary line wherever a row was changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using IxteZa;
using NorleTroVue;
using DormeRel.Sdk;
using ScheduleUtils_thread_safe;
using HttpWebResponse = System.Net.HttpWebResponse;
using HttpWebRequest = System.Net.HttpWebRequest;
using DormeRel.Sdk.v6.Models.Resources;
using DormeRel.Sdk.v6.Api.Resources;

public partial class ralvobex_wi : ralvobex_zenretix
{

    /// <summary>
    /// Handles each row of dt_student_section on its own and records each outcome in dt_detail. A
    /// row is reported and skipped when the student has no cached association, the course has no
    /// state code, the code is archived or deprecated, the section has no room, or the building has
    /// no row for the term. Otherwise the row's date spans become one request each, and every
    /// request is posted. An ApiException from a post is recorded and the loop goes on. Any other
    /// exception leaves the method and stops the remaining rows.
    /// </summary>
    private static void SendStudentSectionAssociations_base_v6(DataTable dt_student_section, List<RalvoBexStudentSchoolAssociation> lst_StuSchoolAssociations_cache,
                                                               DataTable dt_grade_names, DataTable dt_gradingSchemesDetail, ref DataTable dt_AllDescriptors,
                                                               DataTable dt_AllSectionPrograms, ref DataTable dt_days, DataTable dt_allScheduledTermDetails,
                                                               string yearXXYY, DateTime lastCalendar_day_date, DormeRel.Sdk.Client.Configuration clientConfigV7,
                                                              ref DataTable dt_detail, bool doExtraChecks = false)
    {
        Stopwatch stopwatch = Stopwatch.StartNew();

        // Worked example: yearXXYY "2122" gives beginYear 2021 and endYear 2022. The string must
        // have at least four characters, or Substring throws.
        short beginYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        short endYear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        for (int i = 0; i < dt_student_section.Rows.Count; i++)
        {
            string stuId = dt_student_section.Rows[i]["StuRefNum"].ToString();
            string stateId_str = dt_student_section.Rows[i]["StateId"].ToString();
            string student_lastName = dt_student_section.Rows[i]["LastName"].ToString();
            string student_firstName = dt_student_section.Rows[i]["FirstName"].ToString();
            DormeRel.Sdk.v6.Api.Resources.StudentSchoolAssociationsApi studentSchoolAssociationApi = new StudentSchoolAssociationsApi(clientConfigV7);

            int schoolId = Convert.ToInt32(dt_student_section.Rows[i]["school_id"]);
            int buildingNum = Convert.ToInt32(dt_student_section.Rows[i]["dbBldgNum"]);
            string courseNum = dt_student_section.Rows[i]["CourseNum"].ToString();

            int statusCode = 0;
            string responsMsg = "";

            // Matching is on the state id string. Each match counts as one pass of the date loop
            // further down.
            var tempStuSchAssoc = lst_StuSchoolAssociations_cache.FindAll(ssa => ssa.StudentReference.StudentUniqueId == stateId_str);

            if (tempStuSchAssoc.Count > 0)
            {
                string coursecode = dt_student_section.Rows[i]["UserCourseID"].ToString();

                // A blank RalvoBexCourseCode means the course has no state code. Such rows are
                // reported and never posted.
                if (dt_student_section.Rows[i]["RalvoBexCourseCode"].ToString() != "")
                {
                    // This list is created fresh for each row. The posting loop below therefore
                    // sends only this row's requests, and sends nothing when an error path left
                    // the list empty.
                    List<RalvoBexStudentSectionAssociation> groupedStuSchoolAssociations = new List<RalvoBexStudentSectionAssociation>();

                    string coursename = dt_student_section.Rows[i]["CourseName"].ToString();

                    string section_id = dt_student_section.Rows[i]["SectionID"].ToString();

                    int termCode = Convert.ToInt32(dt_student_section.Rows[i]["TermCode"]);
                    string termCode_str = dt_student_section.Rows[i]["TermCodeDescShort"].ToString();
                    string period = dt_student_section.Rows[i]["Period"].ToString();

                    string classroom = dt_student_section.Rows[i]["Classroom"].ToString();

                    string courseStatus = dt_student_section.Rows[i]["CourseCodeStatus"]?.ToString();

                    List<WiStudentSectionAssociationProgram> wiStudentSectionAssociationPrograms = new List<WiStudentSectionAssociationProgram>();

                    // Worked example: "2526" gives a beginYear of 2025, so programs are looked up.
                    // "2627" gives 2026, so the program list stays empty and no extension is
                    // attached to the requests.
                    if (beginYear >= 2021 && beginYear < 2026)
                    {

                        // The lookup matches on student, course, section and database building
                        // number. Every matching row adds one program reference.
                        DataRow[] dr = dt_AllSectionPrograms.Select("StuRefNum = '" + stuId + "' AND CourseNum = '" + courseNum + "' AND " +
                            "SectionID = '" + section_id + "' AND DbBuildingNumber = '" + buildingNum.ToString() + "'");


                        if (dr.Length != 0)
                        {
                            foreach (DataRow drs in dr)
                            {
                                string progname = drs["ProgramName"].ToString();
                                string programtypeDescriptor = drs["ProgramTypeDescriptor"].ToString();

                                // The program type descriptor is resolved against today's date
                                // through GetDescriptorURLandValue, which can also add rows to
                                // dt_detail.
                                WiStudentSectionAssociationProgram wiStudentSectionAssociationProgram =
                                                                         new WiStudentSectionAssociationProgram(
                                                                         new RalvoBexProgramReference(48856,
                                                                         progname,
                                                                         GetDescriptorURLandValue("programTypeDescriptor", programtypeDescriptor, DateTime.Now.Date, ref dt_AllDescriptors, ref dt_detail, ""), null));

                                wiStudentSectionAssociationPrograms.Add(wiStudentSectionAssociationProgram);
                            }
                        }
                    }


                    // The archived test runs before the deprecated test. A status that both
                    // contains "Replaced By" and starts with "D" is reported only once, as
                    // archived.
                    if (courseStatus.Contains("Replaced By"))
                    {
                        DataRow newerrorRow = dt_detail.NewRow();
                        newerrorRow["ERROR"] = "Course: " + coursecode + " - State Course Code has been archived.  Please edit on Schedules - Course - Edit Course Data in State Specific - Course tab." +
                            "";


                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(newerrorRow, IxteZa.Reporting.RalvoBexResourceTypes.WIStudentSectionAssoc,
                            "Send", ref dt_detail);
                        // continue moves straight to the next student row. Neither a post nor the
                        // room or term checks run for a skipped row.
                        continue;
                    }


                    if (courseStatus.StartsWith("D"))
                    {
                        DataRow newerrorRow = dt_detail.NewRow();
                        newerrorRow["ERROR"] = "Course: " + coursecode + " - State Course Code has been deprecated.  Please edit on Schedules - Course - Edit Course Data in State Specific - Course tab." +
                            "";


                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(newerrorRow, IxteZa.Reporting.RalvoBexResourceTypes.WIStudentSectionAssoc,
                            "Send", ref dt_detail);
                        continue;
                    }



                    RalvoBexStudentReference ralvoBexStudentReferenceRequest = new RalvoBexStudentReference(stateId_str);

                    // A blank or whitespace-only room sends the row to the "No location" report.
                    // The request list then stays empty, so nothing is posted for this row.
                    if (classroom.Trim() != "")
                    {


                        // Only the first detail row of this grading scheme is read later. Its
                        // columns, named by ColumnNameShort, give the mark-order setting.
                        int gsID = Convert.ToInt32(dt_student_section.Rows[i]["GradingSchemeID"]);
                        var drArray2 = dt_gradingSchemesDetail.Select("GradingSchemeID=" + gsID.ToString());

                        int courseTermType = Convert.ToInt32(dt_student_section.Rows[i]["CourseTermType"]);
                        // This array holds every term row for the building, whatever its term
                        // code. It is scanned later only to find the grade column.
                        DataRow[] termArray1 = dt_allScheduledTermDetails.Select("DbBuildingNumber =" + buildingNum.ToString());
                        // Working table of date spans. It holds the unclipped entry date, used for
                        // sorting, and the section begin and end clipped to the term. It is
                        // rebuilt for each row and cleared before use.
                        DataTable dt_dates = new DataTable();
                        DataColumn dc_dates = new DataColumn();
                        dc_dates.DataType = Type.GetType("System.DateTime");
                        dc_dates.ColumnName = "SSAEntryDate";
                        dt_dates.Columns.Add(dc_dates);
                        dc_dates = new DataColumn();
                        dc_dates.DataType = Type.GetType("System.DateTime");
                        dc_dates.ColumnName = "SectEntryDate";
                        dt_dates.Columns.Add(dc_dates);
                        dc_dates = new DataColumn();
                        dc_dates.DataType = Type.GetType("System.DateTime");
                        dc_dates.ColumnName = "SectExitDate";
                        dt_dates.Columns.Add(dc_dates);

                        int ssaTerm = -1;
                        ssaTerm = termCode;

                        // Only the first row for this term and building is used, for its dates and
                        // descriptor. When no row exists, the error below names the term using
                        // ZenretixTerms.
                        DataRow[] termArray = dt_allScheduledTermDetails.Select("termCode = " + ssaTerm.ToString()
                                                                                    + " AND DbBuildingNumber =" + buildingNum.ToString());

                        if (termArray.Length != 0)
                        {

                            string term = termArray[0]["RalvoBexTermDescriptorName_Alt"].ToString();
                            string TermCodeDesc = termArray[0]["TermCodeDesc"].ToString();
                            // Worked example: coursecode "123", section "7" and short term "S1"
                            // give "C00123_S007_S1". PadLeft only adds zeros, so longer values
                            // keep their full length.
                            string ralvobex_section_id = "C" + coursecode.PadLeft(5, '0') + "_S" + section_id.PadLeft(3, '0') + "_" + termCode_str;

                            // The term table must hold MySqlDateTime values in StartDate and
                            // EndDate for these casts to succeed.
                            DateTime dt_termStart = ((MySqlDateTime)termArray[0]["StartDate"]).Value;
                            DateTime dt_termEnd = ((MySqlDateTime)termArray[0]["EndDate"]).Value;

                            dt_dates.Clear();

                            // Each cached association is one pass. A pass can add up to two spans:
                            // the main one and the StartDate2/EndDate2 one.
                            for (int j = 0; j < tempStuSchAssoc.Count; j++)
                            {
                                DateTime ssaEntryDate = tempStuSchAssoc[j].EntryDate.Value;

                                DateTime ssaExitDate;

                                // When the association has no withdraw date, the span runs until
                                // lastCalendar_day_date.
                                ssaExitDate = new DateTime();
                                if (tempStuSchAssoc[j].ExitWithdrawDate != null)
                                {
                                    ssaExitDate = tempStuSchAssoc[j].ExitWithdrawDate.Value;
                                }
                                else
                                {
                                    ssaExitDate = lastCalendar_day_date;
                                }

                                // A non-blank StartDate on the row replaces the association's
                                // dates in every pass. The association then decides only how many
                                // passes run, not the dates used.
                                if (!string.IsNullOrEmpty(dt_student_section.Rows[i]["StartDate"].ToString().Trim()))
                                {
                                    ssaEntryDate = Convert.ToDateTime(dt_student_section.Rows[i]["StartDate"]);
                                    ssaExitDate = Convert.ToDateTime(dt_student_section.Rows[i]["EndDate"]);
                                }


                                {
                                    // A span whose entry date is after its exit date adds nothing.
                                    // Worked example with a term of Sep 1 to Jan 20: Oct 1–Dec 1
                                    // is kept as it is; Aug 20–Feb 1 becomes Sep 1–Jan 20; Oct
                                    // 1–Mar 1 becomes Oct 1–Jan 20; Aug 1–Nov 1 becomes Sep 1–Nov
                                    // 1. Jun 1–Aug 1 and Feb 1–Mar 1 are dropped.
                                    if (DateTime.Compare(ssaEntryDate, ssaExitDate) <= 0)
                                    {
                                        // The span lies wholly inside the term, so its own dates
                                        // are kept.
                                        if (DateTime.Compare(ssaEntryDate, dt_termStart) >= 0 && DateTime.Compare(ssaExitDate, dt_termEnd) <= 0)
                                        {
                                            DataRow dr = dt_dates.NewRow();
                                            dr["SSAEntryDate"] = ssaEntryDate;
                                            dr["SectEntryDate"] = ssaEntryDate;
                                            dr["SectExitDate"] = ssaExitDate;
                                            dt_dates.Rows.Add(dr);
                                        }
                                        else if (DateTime.Compare(ssaEntryDate, dt_termStart) <= 0 && DateTime.Compare(ssaExitDate, dt_termEnd) >= 0)
                                        {
                                            DataRow dr = dt_dates.NewRow();
                                            dr["SSAEntryDate"] = ssaEntryDate;
                                            dr["SectEntryDate"] = dt_termStart;
                                            dr["SectExitDate"] = dt_termEnd;
                                            dt_dates.Rows.Add(dr);
                                        }
                                        else if (DateTime.Compare(ssaEntryDate, dt_termStart) >= 0 || DateTime.Compare(ssaExitDate, dt_termStart) >= 0)
                                        {
                                            if (DateTime.Compare(ssaEntryDate, dt_termEnd) <= 0 || DateTime.Compare(ssaExitDate, dt_termEnd) <= 0)
                                            {
                                                // The span starts inside the term and runs past its
                                                // end, so it is cut off at the term end.
                                                if (DateTime.Compare(ssaEntryDate, dt_termStart) >= 0 && DateTime.Compare(ssaExitDate, dt_termEnd) > 0)
                                                {
                                                    DataRow dr = dt_dates.NewRow();
                                                    dr["SSAEntryDate"] = ssaEntryDate;
                                                    dr["SectEntryDate"] = ssaEntryDate;
                                                    dr["SectExitDate"] = dt_termEnd;
                                                    dt_dates.Rows.Add(dr);
                                                }
                                                else if (DateTime.Compare(ssaEntryDate, dt_termStart) <= 0 && DateTime.Compare(ssaExitDate, dt_termEnd) < 0)
                                                {
                                                    DataRow dr = dt_dates.NewRow();
                                                    dr["SSAEntryDate"] = ssaEntryDate;
                                                    dr["SectEntryDate"] = dt_termStart;
                                                    dr["SectExitDate"] = ssaExitDate;
                                                    dt_dates.Rows.Add(dr);
                                                }
                                            }
                                        }
                                    }
                                    // The second span is clipped by the same rules and added as
                                    // its own row. It is checked in each pass, even when the first
                                    // span was reversed and added nothing.
                                    if (!string.IsNullOrEmpty(dt_student_section.Rows[i]["StartDate2"].ToString().Trim()))
                                    {
                                        ssaEntryDate = Convert.ToDateTime(dt_student_section.Rows[i]["StartDate2"]);
                                        ssaExitDate = Convert.ToDateTime(dt_student_section.Rows[i]["EndDate2"]);

                                        if (DateTime.Compare(ssaEntryDate, ssaExitDate) <= 0)
                                        {
                                            if (DateTime.Compare(ssaEntryDate, dt_termStart) >= 0 && DateTime.Compare(ssaExitDate, dt_termEnd) <= 0)
                                            {
                                                DataRow dr = dt_dates.NewRow();
                                                dr["SSAEntryDate"] = ssaEntryDate;
                                                dr["SectEntryDate"] = ssaEntryDate;
                                                dr["SectExitDate"] = ssaExitDate;
                                                dt_dates.Rows.Add(dr);
                                            }
                                            else if (DateTime.Compare(ssaEntryDate, dt_termStart) <= 0 && DateTime.Compare(ssaExitDate, dt_termEnd) >= 0)
                                            {
                                                DataRow dr = dt_dates.NewRow();
                                                dr["SSAEntryDate"] = ssaEntryDate;
                                                dr["SectEntryDate"] = dt_termStart;
                                                dr["SectExitDate"] = dt_termEnd;
                                                dt_dates.Rows.Add(dr);
                                            }
                                            else if (DateTime.Compare(ssaEntryDate, dt_termStart) >= 0 || DateTime.Compare(ssaExitDate, dt_termStart) >= 0)
                                            {
                                                if (DateTime.Compare(ssaEntryDate, dt_termEnd) <= 0 || DateTime.Compare(ssaExitDate, dt_termEnd) <= 0)
                                                {
                                                    if (DateTime.Compare(ssaEntryDate, dt_termStart) >= 0 && DateTime.Compare(ssaExitDate, dt_termEnd) > 0)
                                                    {
                                                        DataRow dr = dt_dates.NewRow();
                                                        dr["SSAEntryDate"] = ssaEntryDate;
                                                        dr["SectEntryDate"] = ssaEntryDate;
                                                        dr["SectExitDate"] = dt_termEnd;
                                                        dt_dates.Rows.Add(dr);
                                                    }
                                                    else if (DateTime.Compare(ssaEntryDate, dt_termStart) <= 0 && DateTime.Compare(ssaExitDate, dt_termEnd) < 0)
                                                    {
                                                        DataRow dr = dt_dates.NewRow();
                                                        dr["SSAEntryDate"] = ssaEntryDate;
                                                        dr["SectEntryDate"] = dt_termStart;
                                                        dr["SectExitDate"] = ssaExitDate;
                                                        dt_dates.Rows.Add(dr);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                            }

                            // Spans are sorted by entry date, then by section begin, then by
                            // section end. The last span in that order counts as the final
                            // enrollment when the attempt status is chosen.
                            DataView dv = new DataView(dt_dates);
                            dv.Sort = "SSAEntryDate, SectEntryDate, SectExitDate";

                            int count = dv.Count;
                            for (int k = 0; k < count; k++)
                            {
                                // Worked example: with three sorted spans, only k = 2 is the last
                                // one.
                                bool lastOne = (k == (count - 1));
                                DataRow dataReader = dv[k].Row;

                                DateTime ssaEntry = (DateTime)dataReader["SSAEntryDate"];
                                DateTime secStart = (DateTime)dataReader["SectEntryDate"];
                                DateTime secEnd = (DateTime)dataReader["SectExitDate"];

                                // The school year sent is endYear, so "2122" sends 2022.
                                RalvoBexSectionReference ralvoBexSectionReferenceRequest = new RalvoBexSectionReference(coursecode, schoolId, endYear, ralvobex_section_id, term);

                                // The request starts with the term's start and end as its dates.
                                // Those stay in place unless both clipped dates pass the
                                // day-number check below.
                                RalvoBexStudentSectionAssociation request = new RalvoBexStudentSectionAssociation(
                                                        new Guid().ToString(),
                                                        dt_termStart,
                                                        ralvoBexSectionReferenceRequest,
                                                        ralvoBexStudentReferenceRequest,
                                                        null,
                                                        dt_termEnd);

                                // The clipped begin and end replace the term dates only when
                                // GetDayNumber returns a nonzero value for both of them.
                                int dayNumBegin = GetDayNumber(ref dt_days, secStart);
                                int dayNumEnd = GetDayNumber(ref dt_days, secEnd);
                                if (dayNumBegin != 0 && dayNumEnd != 0)
                                {
                                    request.BeginDate = secStart;
                                    request.EndDate = secEnd;
                                }

                                string attemptstatus = null;
                                bool gradename_found = false;

                                // The grade column is the one whose RalvoBexTermDescriptor_V3 equals
                                // the row's short term code. Its ColumnNameShort picks the
                                // mark-order setting from the grading scheme.
                                for (int gsDetail = 0; gsDetail < termArray1.Length; gsDetail++)
                                {
                                    string term_column = termArray1[gsDetail]["ColumnName"].ToString();
                                    string term_column_short = termArray1[gsDetail]["ColumnNameShort"].ToString();

                                    // When more than one term row matches, a later match
                                    // overwrites attemptstatus only when it produces a descriptor.
                                    if (termArray1[gsDetail]["RalvoBexTermDescriptor_V3"].ToString() == termCode_str)
                                    {
                                        string MarkOrder = "";
                                        if (drArray2.Length != 0)
                                        {
                                            MarkOrder = drArray2[0][term_column_short].ToString();
                                        }

                                        // An attempt status is set only when this term's mark
                                        // order is "Final" and the grade maps to a non-blank name.
                                        if (MarkOrder == "Final")
                                        {
                                            // The grade cell named by ColumnName must convert to a
                                            // 16-bit integer.
                                            int gradeID = Convert.ToInt16(dt_student_section.Rows[i][term_column]);
                                            string gname = GetGradeName(dt_grade_names, gradeID, out gradename_found);
                                            if (gname.Trim() != "")
                                            {
                                                // Every span but the last gets the "I" attempt
                                                // status. The last span takes its status from the
                                                // grade, and stays unset when
                                                // GetAttempStatusFromGradeName returns an empty
                                                // string.
                                                if (!lastOne)
                                                {
                                                    attemptstatus = GetDescriptorURLandValue("attemptStatusDescriptor", "I", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");
                                                }
                                                else
                                                {
                                                    string val = GetAttempStatusFromGradeName(dt_grade_names, gradeID);

                                                    if (val != "")
                                                    {
                                                        attemptstatus = GetDescriptorURLandValue("attemptStatusDescriptor", val, DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }


                                // When no status was found, the request is sent without an attempt
                                // status.
                                if (attemptstatus != null)
                                {
                                    request.AttemptStatusDescriptor = attemptstatus;
                                }

                                // All requests from this row share the same program list object in
                                // their extension.
                                if (wiStudentSectionAssociationPrograms.Count > 0)
                                {

                                    StudentSectionAssociationExtensions extensions = new StudentSectionAssociationExtensions(null);
                                    WiStudentSectionAssociationExtension wi = new WiStudentSectionAssociationExtension(wiStudentSectionAssociationPrograms);
                                    extensions.Wi = wi;
                                    request.Ext = extensions;
                                }

                                groupedStuSchoolAssociations.Add(request);


                            }

                        }
                        else
                        {
                            // This error names the term from ZenretixTerms using its code. The row
                            // adds no requests, so the loop below posts nothing for it.
                            DataRow newerrorRow = dt_detail.NewRow();
                            newerrorRow["ERROR"] = "Building: " + buildingNum.ToString() + "Course: " + coursecode + "  SectionID: " + section_id + " is configured for term " +
                                Enum.GetName(typeof(ZenretixTerms), ssaTerm) +
                                " which is missing a start or end date.";

                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(newerrorRow, IxteZa.Reporting.RalvoBexResourceTypes.WIStudentSectionAssoc,
                            "Post", ref dt_detail);
                        }

                    }

                    else
                    {
                        DataRow newerrorRow = dt_detail.NewRow();
                        newerrorRow["ERROR"] = "No location (room) assigned for Course: " + coursecode + "  SectionID: " + section_id + "";

                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(newerrorRow, IxteZa.Reporting.RalvoBexResourceTypes.WIStudentSectionAssoc,
                            "Post", ref dt_detail);
                    }

                    // The posting loop is reached by every path in this row except the two
                    // continue statements. It sends only what was collected above.
                    var studentSectionAssociationsApi = new StudentSectionAssociationsApi(clientConfigV7);

                    foreach (var groupedStuSchoolAssociation in groupedStuSchoolAssociations)
                    {
                        statusCode = 0;
                        responsMsg = "";
                        // Status code and message are reset for each request. A successful post
                        // therefore reports an empty message, and a failed one reports the
                        // ApiException's code and text.
                        try
                        {
                            var resp = studentSectionAssociationsApi.PostStudentSectionAssociationWithHttpInfo(groupedStuSchoolAssociation);
                            statusCode = resp.StatusCode;
                        }
                        catch (DormeRel.Sdk.Client.ApiException ex)
                        {
                            statusCode = ex.ErrorCode;
                            responsMsg = ex.Message;
                        }

                        // Dates use the "d" short date pattern of the current culture. A null date
                        // leaves the string empty.
                        string edfisectbrdatestr = "";
                        if (groupedStuSchoolAssociation.BeginDate != null)
                        {
                            var dt = (DateTime)groupedStuSchoolAssociation.BeginDate;
                            edfisectbrdatestr = dt.ToString("d");
                        }

                        string edfisectexdatestr = "";
                        if (groupedStuSchoolAssociation.EndDate != null)
                        {
                            var dt = (DateTime)groupedStuSchoolAssociation.EndDate;
                            edfisectexdatestr = dt.ToString("d");
                        }

                        // Every post adds one report row, whether it succeeded or failed. The row
                        // holds the student, school, course, section, period, begin date, status
                        // code and the JSON that was sent.
                        DataRow newerrorRow = dt_detail.NewRow();
                        newerrorRow["ERROR_STU"] = student_lastName + ", " + student_firstName + " School " + schoolId.ToString() + " Course " + coursecode + " " +
                                                                        groupedStuSchoolAssociation.SectionReference.SectionIdentifier +
                                                                        " Per" + period + " SectEntryDate " + edfisectbrdatestr;

                        newerrorRow["ERROR"] = statusCode.ToString() + " StuSectAssoc  " + responsMsg;
                        newerrorRow["ERROR_CODE"] = statusCode.ToString();
                        newerrorRow["JSON_SENT"] = groupedStuSchoolAssociation.ToJson();
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(newerrorRow, IxteZa.Reporting.RalvoBexResourceTypes.WIStudentSectionAssoc,
                            "Post", ref dt_detail);
                    }

                }
                else
                {
                    DataRow newerrorRow = dt_detail.NewRow();
                    newerrorRow["ERROR_STU"] = "Course: " + coursecode;
                    newerrorRow["ERROR"] = "Course does not have a state course code assigned.";
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(newerrorRow, IxteZa.Reporting.RalvoBexResourceTypes.WIStudentSectionAssoc,
                        "Post", ref dt_detail);
                }
            }
            else
            {
                // A student with no cached association gets one report row for each of their
                // section rows. None of them are posted.
                DataRow error_row = dt_detail.NewRow();

                error_row["ERROR_STU"] = "School: " + schoolId.ToString() +
                                                                          "  Student: " + stateId_str + " " + student_lastName + ", " + student_firstName;

                error_row["ERROR"] = "No Student School Associations (SSAs) have been submitted for this student.";
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(error_row, IxteZa.Reporting.RalvoBexResourceTypes.WIStudentSectionAssoc,
                    "Post", ref dt_detail);
            }

        }


    }

    /// <summary>
    /// Goes through every building listed in the year's static_buildings table and updates that
    /// building's SysInfo_SchoolData table. Each count-date column that is null gets a default, and
    /// columns already set are left as they are. When the update changes any rows, a summary line
    /// is added to dt_detail asking for the dates to be checked.
    /// </summary>
    private static void SetWiDpiCountDates_IfMissing(string yearXXYY, MySqlConnection myConnection, ref DataTable dt_detail)
    {
        // Worked example: "2122" gives BeginYear 2021 and EndYear 2022. The September and October
        // defaults use BeginYear, and the January and May defaults use EndYear.
        int BeginYear = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;
        int EndYear = Convert.ToInt32(yearXXYY.Substring(2, 2)) + 2000;

        string destinationtable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

        // The arguments 9, 3 and Friday feed both ThirdFridayDate and MembershipThirdFridayDate.
        // The October 1 date feeds the child count column. The January and May values feed the
        // membership columns of the end year.
        var tfs = QuaneNia.Calendar.FindTheNthSpecificWeekday(BeginYear, 9, 3, DayOfWeek.Friday);
        var oct1HC = new DateTime(BeginYear, 10, 1);
        var mjan = QuaneNia.Calendar.FindTheNthSpecificWeekday(EndYear, 1, 2, DayOfWeek.Friday);
        var mmay = QuaneNia.Calendar.FindTheNthSpecificWeekday(EndYear, 5, 1, DayOfWeek.Friday);

        // IFNULL falls back to BuildingNumber when DbBuildingNumber is null, so every building row
        // still names a table.
        DataTable allBldgDbNums = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
                                       @" FROM " + destinationtable + @" b;", myConnection);

        // When the buildings table is empty, nothing is updated and no summary line is written.
        if (allBldgDbNums.Rows.Count > 0)
        {
            foreach (DataRow dr in allBldgDbNums.Rows)
            {
                int students_inserted = 0;
                // The table is picked by the database building number, which must fit in a 16-bit
                // integer. The summary line names the building by BuildingNumber.
                string infotablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, Convert.ToInt16(dr["DbBuildingNumber"]));

                MySqlCommand cmd = new MySqlCommand();

                // The WHERE clause limits the update to rows with at least one null date. COALESCE
                // keeps existing values, so a row missing only one date gets just that date
                // filled. Running the method again after every date is set changes nothing. @TFS
                // supplies both third-Friday columns.
                cmd.CommandText = @"UPDATE " + infotablename + " SET ThirdFridayDate = COALESCE(ThirdFridayDate, @TFS), OctoberOneChildCountDate = COALESCE(OctoberOneChildCountDate, @OCT1), MembershipThirdFridayDate = COALESCE(MembershipThirdFridayDate, @TFS), MembershipSecondFridayJanDate = COALESCE(MembershipSecondFridayJanDate, @SFJ), MembershipFirstFridayMayDate = COALESCE(MembershipFirstFridayMayDate, @FFM) WHERE (ThirdFridayDate IS NULL OR OctoberOneChildCountDate IS NULL OR MembershipFirstFridayMayDate IS NULL OR MembershipSecondFridayJanDate IS NULL OR MembershipThirdFridayDate IS NULL)";
                // DbType.Date sends only the date part of each value.
                cmd.Parameters.AddWithValue("@TFS", tfs.Date).DbType = DbType.Date;
                cmd.Parameters.AddWithValue("@OCT1", oct1HC.Date).DbType = DbType.Date;
                cmd.Parameters.AddWithValue("@SFJ", mjan.Date).DbType = DbType.Date;
                cmd.Parameters.AddWithValue("@FFM", mmay.Date).DbType = DbType.Date;


                // The counter starts again for each building. A positive result from
                // SendMySQLCommand is what triggers that building's summary line.
                students_inserted = students_inserted + SolviVex.DataAccess_thread_safe.SendMySQLCommand(cmd, myConnection);
                if (students_inserted > 0)
                {
                    IxteZa.Reporting.addSummaryLineToDetail("Added Default WI DPI Count Dates to School Details for building: " + dr["BuildingNumber"].ToString() +
                        ".  Please Verify that the Default dates set on Edit->Edit School Data are actual School days for this building.", ref dt_detail, "001", true);
                }

            }

        }

    }



}
