/*
 * Turns scheduled student sections into student-section association records and posts them one at
 * a time through StudentSectionAssociationsApi, adding a row to the shared dt_detail report for
 * each post and for each section that cannot be placed in a term. For each section row, the
 * student's school associations are matched by state id. Each enrollment span, or the section's
 * own StartDate/EndDate and StartDate2/EndDate2, is clipped to the term's start and end dates, and
 * every resulting range becomes one association. Within a section the ranges are sorted, so only
 * the last one can carry an attempt status worked out from the final grade and credits, while
 * earlier ranges get "Unknown reason". One stopwatch, restarted at each report row, times the work
 * between rows, and three small helpers map a service combination code to the therapies it
 * includes.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;
using System.Data;
using System.Data.Common;
using System.Web;
using MySql.Data.MySqlClient;
using System.Net.Mail;
using System.Diagnostics;
using System.Collections.Generic;
using System.Net.Http;
using Telerik.Web.UI;
using MySql.Data.Types;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Auth;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using RestSharp;


public partial class ralvobex_ne : ralvobex_zenretix
{



    /// <summary>
    /// Builds one student-section association per enrollment date range for each row of
    /// dt_student_sections, posts them one at a time, and adds a report row to dt_detail for each
    /// post. Rows that cannot be placed in a term also get a report row and are not posted. Rows
    /// with no matching school association or no RalvoBex course code are skipped without a report
    /// row.
    /// </summary>
    public static void SendStudentSectionAssociation_base(DataTable dt_student_sections,
                                                      List<RalvoBexStudentSchoolAssociation> lst_StuSchoolAssociations_cache,
                                                      DataTable dt_grade_names,
                                                      DataTable dt_gradingSchemesDetail,
                                                      ref DataTable dt_AllDescriptors,
                                                      ref DataTable dt_days,
                                                      DataTable dt_allScheduledTermDetails,
                                                      string yearXXYY,
                                                      DateTime lastCalendar_day_date,
                                                      MelbeLix.Sdk.Client.Configuration clientConfigV7,
                                                      ref DataTable dt_detail,
                                                      bool doExtraChecks = false,
                                                      string course_number = "")
    {
        // Shared by every report row below: each row records the milliseconds since the method
        // began or since the previous report row, and then restarts the timer.
        Stopwatch stopWatch = Stopwatch.StartNew();

        // yearXXYY is read as two two-digit years, so "2324" gives 2023 and 2024. It must hold at
        // least four characters or Substring throws, and a non-numeric part leaves that year at 0.
        // Only school_year2 is used later, as the section's school year.
        Int16.TryParse("20" + yearXXYY.Substring(0, 2), out Int16 school_year1);
        Int16.TryParse("20" + yearXXYY.Substring(2, 2), out Int16 school_year2);

        // An empty section table adds nothing to dt_detail and posts nothing.
        if (dt_student_sections.Rows.Count > 0)
        {
            // Collects the associations built from all rows. Posting starts only after the whole
            // table has been read, so an exception while reading a row ends the method before
            // anything is sent.
            List<RalvoBexStudentSectionAssociation> L_studentSectionAssociations = new List<RalvoBexStudentSectionAssociation>();

            for (int z = 0; z < dt_student_sections.Rows.Count; z++)
            {
                string StuRefNum = dt_student_sections.Rows[z]["StuRefNum"].ToString();
                string stateId_str = dt_student_sections.Rows[z]["StateId"].ToString();
                string lastName = dt_student_sections.Rows[z]["LastName"].ToString();
                string firstName = dt_student_sections.Rows[z]["FirstName"].ToString();
                // Convert.ToInt32 throws on DBNull or non-numeric text; the same holds for
                // TermCode, CreditsEarnedOverride and GradingSchemeID further down.
                int school_id_int = Convert.ToInt32(dt_student_sections.Rows[z]["school_id"]);
                int dbBldgNum_int = Convert.ToInt32(dt_student_sections.Rows[z]["dbBldgNum"]);
                string psCourseNum = dt_student_sections.Rows[z]["CourseNum"].ToString();

                // Matches StudentUniqueId against the row's StateId. A student with several school
                // associations yields several candidate enrollment spans, and a student with none
                // is skipped without a report row.
                var ssa_list = lst_StuSchoolAssociations_cache.FindAll(ssa => ssa.StudentReference.StudentUniqueId == stateId_str);

                int list_count = ssa_list.Count;

                if (list_count > 0)
                {

                    string UserCourseID = dt_student_sections.Rows[z]["UserCourseID"].ToString();
                    string RalvoBexCourseCode = dt_student_sections.Rows[z]["RalvoBexCourseCode"].ToString();

                    // Sections with an empty RalvoBex course code are not sent and are not reported.
                    if (RalvoBexCourseCode != "")
                    {
                        string courseName = dt_student_sections.Rows[z]["CourseName"].ToString();
                        string sectionID = dt_student_sections.Rows[z]["SectionID"].ToString();
                        int term_code_int = Convert.ToInt32(dt_student_sections.Rows[z]["TermCode"]);
                        string term_code_str = dt_student_sections.Rows[z]["TermCodeDescShort"].ToString();
                        string period = dt_student_sections.Rows[z]["Period"].ToString();
                        string classroom = dt_student_sections.Rows[z]["Classroom"].ToString();
                        string dualCredit = dt_student_sections.Rows[z]["DualCredit"].ToString();
                        // Used only when picking the attempt status for the last range of the
                        // section.
                        int CreditsEarnedOverride = Convert.ToInt32(dt_student_sections.Rows[z]["CreditsEarnedOverride"]);

                        List<RalvoBexStudentSectionAssociationProgram> studentSectionAssociationPrograms = new List<RalvoBexStudentSectionAssociationProgram>();

                        // The student is referenced by state id alone.
                        RalvoBexStudentReference studentShortRef = new RalvoBexStudentReference(stateId_str, null);

                        // A blank or whitespace-only Classroom skips date and grade work entirely
                        // and leads to the "No location (room)" report row near the end of the
                        // loop.
                        if (classroom.Trim() != "")
                        {
                            int GradingSchemeID = Convert.ToInt32(dt_student_sections.Rows[z]["GradingSchemeID"]);

                            // The first matching scheme row supplies the inverted-scheme flag here
                            // and, later, the mark type for each term column. At least one row
                            // must match, because index 0 is read directly on the next line.
                            DataRow[] dr_gradingSchemesDetail = dt_gradingSchemesDetail.Select("GradingSchemeID=" + GradingSchemeID.ToString());

                            bool IsInvertedScheme = Convert.ToBoolean(dr_gradingSchemesDetail[0]["IsInvertedScheme"]);
                            int CourseTermType = Convert.ToInt32(dt_student_sections.Rows[z]["CourseTermType"]);

                            // Holds every term row for the building, whatever its term code. It is
                            // scanned later to find the grade column whose term descriptor equals
                            // this section's short term code.
                            DataRow[] dr_term_detail = dt_allScheduledTermDetails.Select("DbBuildingNumber =" + dbBldgNum_int.ToString());

                            //===Compute the range of dates for this section based on the CouresTermtype and the term start and end date for the school
                            // Create a DataTable

                            DataTable dt_ranges = new DataTable();
                            DataColumn dc;

                            dc = new DataColumn();
                            dc.DataType = System.Type.GetType("System.DateTime");
                            dc.ColumnName = "SSAEntryDate";
                            dt_ranges.Columns.Add(dc);

                            dc = new DataColumn();
                            dc.DataType = System.Type.GetType("System.DateTime");
                            dc.ColumnName = "SectEntryDate";
                            dt_ranges.Columns.Add(dc);

                            dc = new DataColumn();
                            dc.DataType = System.Type.GetType("System.DateTime");
                            dc.ColumnName = "SectExitDate";
                            dt_ranges.Columns.Add(dc);

                            int term_code = -1;
                            term_code = term_code_int;

                            // Narrows the rows to this section's own term in this building. When
                            // several rows match, only the first supplies the descriptor and
                            // dates; when none match, the section is reported as missing a start
                            // or end date.
                            DataRow[] dr_allScheduledTermDetails = dt_allScheduledTermDetails.Select("termCode = " + term_code.ToString() + " AND DbBuildingNumber =" + dbBldgNum_int.ToString());

                            if (dr_allScheduledTermDetails.Length > 0)
                            {
                                string ralvobexTermDescriptor = dr_allScheduledTermDetails[0]["RalvoBexTermDescriptor_NE_V3"].ToString();
                                string termCodeDesc = dr_allScheduledTermDetails[0]["TermCodeDesc"].ToString();
                                // Builds the section identifier from the zero-padded course and
                                // section numbers plus the short term code, e.g. UserCourseID
                                // "42", SectionID "7" and TermCodeDescShort "S1" give
                                // "C00042_S007_S1". PadLeft leaves longer values unchanged.
                                string sectionIdPadded = "C" + UserCourseID.PadLeft(5, '0') + "_S" + sectionID.PadLeft(3, '0') + "_" + term_code_str;

                                // The term dates are expected as MySqlDateTime values; the direct
                                // cast fails if the column holds another type.
                                MySqlDateTime mql_startDate = (MySqlDateTime)dr_allScheduledTermDetails[0]["StartDate"];
                                DateTime start_DateTime = mql_startDate.Value;
                                MySqlDateTime mql_endDate = (MySqlDateTime)dr_allScheduledTermDetails[0]["EndDate"];
                                DateTime end_DateTime = mql_endDate.Value;

                                dt_ranges.Clear();

                                // Each school association adds zero, one or two ranges: one from
                                // its own dates, or from the section's StartDate/EndDate, and one
                                // from StartDate2/EndDate2 when present.
                                for (int allLeagues = 0; allLeagues < list_count; allLeagues++)
                                {
                                    DateTime EntryDate_DateTime;
                                    // A missing entry date becomes DateTime.MinValue, which is
                                    // never after the term start, so such a span is clipped to
                                    // begin at the term start.
                                    if (ssa_list[allLeagues].EntryDate != null)
                                    {
                                        EntryDate_DateTime = (DateTime)ssa_list[allLeagues].EntryDate;
                                    }
                                    else
                                    {
                                        EntryDate_DateTime = System.DateTime.MinValue;
                                    }

                                    DateTime ssa_ExitDate_DateTime = default(DateTime);  // these for leave null, so we can continue, and if omited, just set it to the last calendar day
                                    if (ssa_list[allLeagues].ExitWithdrawDate != null)
                                    {
                                        ssa_ExitDate_DateTime = (DateTime)ssa_list[allLeagues].ExitWithdrawDate;
                                    }
                                    else
                                    {
                                        // With no withdraw date, the enrollment runs to the last
                                        // calendar day passed in, so an open enrollment reaches
                                        // the term end.
                                        ssa_ExitDate_DateTime = lastCalendar_day_date;
                                    }

                                    // A non-blank StartDate on the section row replaces both
                                    // school association dates. Every association of the student
                                    // then yields the same range, one copy each. EndDate must then
                                    // also hold a convertible date.
                                    if (dt_student_sections.Rows[z]["StartDate"].ToString().Trim() != "")
                                    {
                                        EntryDate_DateTime = Convert.ToDateTime(dt_student_sections.Rows[z]["StartDate"]);
                                        ssa_ExitDate_DateTime = Convert.ToDateTime(dt_student_sections.Rows[z]["EndDate"]);
                                    }


                                    // A span whose entry comes after its exit adds no range here.
                                    if (DateTime.Compare(EntryDate_DateTime, ssa_ExitDate_DateTime) <= 0)
                                    {
                                        // The branches below classify the span against the term,
                                        // and a span with no overlap matches none of them. Example
                                        // with the term on days 10 to 100: a span on days 20 to 80
                                        // lies wholly inside, so the section runs from day 20 to
                                        // day 80.
                                        if ((DateTime.Compare(EntryDate_DateTime, start_DateTime) >= 0) && (DateTime.Compare(ssa_ExitDate_DateTime, end_DateTime) <= 0))
                                        {
                                            //ssa range falls within term range
                                            DataRow newRow = dt_ranges.NewRow();
                                            newRow["SSAEntryDate"] = EntryDate_DateTime;
                                            newRow["SectEntryDate"] = EntryDate_DateTime;
                                            newRow["SectExitDate"] = ssa_ExitDate_DateTime;
                                            dt_ranges.Rows.Add(newRow);
                                        }
                                        else
                                        {
                                            // Example with the term on days 10 to 100: a span on
                                            // days 5 to 120 covers the whole term, so the section
                                            // runs from day 10 to day 100, while SSAEntryDate
                                            // keeps day 5 for sorting.
                                            if ((DateTime.Compare(EntryDate_DateTime, start_DateTime) <= 0) && (DateTime.Compare(ssa_ExitDate_DateTime, end_DateTime) >= 0))
                                            {
                                                //ssa range larger than term range
                                                DataRow newRow = dt_ranges.NewRow();
                                                newRow["SSAEntryDate"] = EntryDate_DateTime;
                                                newRow["SectEntryDate"] = start_DateTime;
                                                newRow["SectExitDate"] = end_DateTime;
                                                dt_ranges.Rows.Add(newRow);
                                            }
                                            else
                                            {
                                                // These two tests reject spans that lie wholly
                                                // before the term start or wholly after the term
                                                // end. A span entirely after the end fails the
                                                // second test, because both of its dates exceed the
                                                // end.
                                                if ((DateTime.Compare(EntryDate_DateTime, start_DateTime) >= 0) || (DateTime.Compare(ssa_ExitDate_DateTime, start_DateTime) >= 0))
                                                {
                                                    if ((DateTime.Compare(EntryDate_DateTime, end_DateTime) <= 0) || (DateTime.Compare(ssa_ExitDate_DateTime, end_DateTime) <= 0))
                                                    {
                                                        // Example with the term on days 10 to 100: a span on
                                                        // days 40 to 150 starts inside the term and runs
                                                        // past it, so the section is clipped to days 40 to
                                                        // 100.
                                                        if ((DateTime.Compare(EntryDate_DateTime, start_DateTime) >= 0) && (DateTime.Compare(ssa_ExitDate_DateTime, end_DateTime) > 0))
                                                        {
                                                            //ssa range starts after term start, but ends after term close
                                                            DataRow newRow = dt_ranges.NewRow();
                                                            newRow["SSAEntryDate"] = EntryDate_DateTime;
                                                            newRow["SectEntryDate"] = EntryDate_DateTime;
                                                            newRow["SectExitDate"] = end_DateTime;
                                                            dt_ranges.Rows.Add(newRow);
                                                        }
                                                        else
                                                        {
                                                            // Example with the term on days 10 to 100: a span on
                                                            // days 1 to 60 starts before the term and ends
                                                            // inside it, so the section is clipped to days 10 to
                                                            // 60.
                                                            if ((DateTime.Compare(EntryDate_DateTime, start_DateTime) <= 0) && (DateTime.Compare(ssa_ExitDate_DateTime, end_DateTime) < 0))
                                                            {
                                                                //ssa range starts before term start, but ends before term close
                                                                DataRow newRow = dt_ranges.NewRow();
                                                                newRow["SSAEntryDate"] = EntryDate_DateTime;
                                                                newRow["SectEntryDate"] = start_DateTime;
                                                                newRow["SectExitDate"] = ssa_ExitDate_DateTime;
                                                                dt_ranges.Rows.Add(newRow);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // The second date pair is tested inside the per-association
                                    // loop, so with several school associations the same second
                                    // range is added once per association.
                                    if (!string.IsNullOrEmpty(dt_student_sections.Rows[z]["StartDate2"].ToString().Trim()))
                                    {
                                        DateTime ssa_StartDate_DateTime = Convert.ToDateTime(dt_student_sections.Rows[z]["StartDate2"]);
                                        // This overwrites the exit date used above. The first
                                        // range has already been recorded, so only the second
                                        // range sees the new value, and EndDate2 must convert
                                        // whenever StartDate2 is set.
                                        ssa_ExitDate_DateTime = Convert.ToDateTime(dt_student_sections.Rows[z]["EndDate2"]);

                                        // Same classification as the first range, with StartDate2
                                        // serving as both the sort key and the candidate section
                                        // start.
                                        if (DateTime.Compare(ssa_StartDate_DateTime, ssa_ExitDate_DateTime) <= 0)
                                        {
                                            if ((DateTime.Compare(ssa_StartDate_DateTime, start_DateTime) >= 0) && (DateTime.Compare(ssa_ExitDate_DateTime, end_DateTime) <= 0))
                                            {
                                                //ssa range falls within term range
                                                DataRow newRow = dt_ranges.NewRow();
                                                newRow["SSAEntryDate"] = ssa_StartDate_DateTime;
                                                newRow["SectEntryDate"] = ssa_StartDate_DateTime;
                                                newRow["SectExitDate"] = ssa_ExitDate_DateTime;
                                                dt_ranges.Rows.Add(newRow);
                                            }
                                            else
                                            {
                                                if ((DateTime.Compare(ssa_StartDate_DateTime, start_DateTime) <= 0) && (DateTime.Compare(ssa_ExitDate_DateTime, end_DateTime) >= 0))
                                                {
                                                    //ssa range larger than term range
                                                    DataRow newRow = dt_ranges.NewRow();
                                                    newRow["SSAEntryDate"] = ssa_StartDate_DateTime;
                                                    newRow["SectEntryDate"] = start_DateTime;
                                                    newRow["SectExitDate"] = end_DateTime;
                                                    dt_ranges.Rows.Add(newRow);
                                                }
                                                else
                                                {
                                                    if ((DateTime.Compare(ssa_StartDate_DateTime, start_DateTime) >= 0) || (DateTime.Compare(ssa_ExitDate_DateTime, start_DateTime) >= 0))
                                                    {
                                                        if ((DateTime.Compare(ssa_StartDate_DateTime, end_DateTime) <= 0) || (DateTime.Compare(ssa_ExitDate_DateTime, end_DateTime) <= 0))
                                                        {
                                                            if ((DateTime.Compare(ssa_StartDate_DateTime, start_DateTime) >= 0) && (DateTime.Compare(ssa_ExitDate_DateTime, end_DateTime) > 0))
                                                            {
                                                                //ssa range starts after term start, but ends after term close
                                                                DataRow newRow = dt_ranges.NewRow();
                                                                newRow["SSAEntryDate"] = ssa_StartDate_DateTime;
                                                                newRow["SectEntryDate"] = ssa_StartDate_DateTime;
                                                                newRow["SectExitDate"] = end_DateTime;
                                                                dt_ranges.Rows.Add(newRow);
                                                            }
                                                            else
                                                            {
                                                                if ((DateTime.Compare(ssa_StartDate_DateTime, start_DateTime) <= 0) && (DateTime.Compare(ssa_ExitDate_DateTime, end_DateTime) < 0))
                                                                {
                                                                    //ssa range starts before term start, but ends before term close
                                                                    DataRow newRow = dt_ranges.NewRow();
                                                                    newRow["SSAEntryDate"] = ssa_StartDate_DateTime;
                                                                    newRow["SectEntryDate"] = start_DateTime;
                                                                    newRow["SectExitDate"] = ssa_ExitDate_DateTime;
                                                                    dt_ranges.Rows.Add(newRow);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                //==== RANGES done


                                //Create a DataView using the DataTable.
                                DataView dataView = new DataView(dt_ranges);
                                // Set a DataView sort.
                                dataView.Sort = "SSAEntryDate, SectEntryDate, SectExitDate";


                                // Ranges are visited in ascending SSAEntryDate, then section entry
                                // and exit, so "last" means the latest-sorted range. With no
                                // ranges, no association is built for this section and nothing is
                                // reported for it.
                                int dataview_count = dataView.Count;
                                for (int ssaRanges = 0; ssaRanges < dataview_count; ssaRanges++)
                                {
                                    bool isLast_structorID = false;
                                    // Only the final range may take an attempt status derived from
                                    // the grade; each earlier range with a final grade gets
                                    // "Unknown reason" instead.
                                    if (ssaRanges == dataview_count - 1)
                                    {
                                        isLast_structorID = true;
                                    }

                                    DataRowView drv = dataView[ssaRanges];
                                    DataRow actual_row = drv.Row;
                                    DateTime SSAEntryDate_DateTime = (DateTime)actual_row["SSAEntryDate"];
                                    DateTime SectEntryDate_DateTime = (DateTime)actual_row["SectEntryDate"];
                                    DateTime SectExitDate_DateTime = (DateTime)actual_row["SectExitDate"];

                                    // The section is referenced by the school's own course id, not
                                    // by RalvoBexCourseCode; that code only decides whether the
                                    // row is sent at all.
                                    string localCourseCode = UserCourseID;
                                    int school_year = school_year2;
                                    string sectionIdPadded1 = sectionIdPadded;
                                    string sectionIdPadded2 = ralvobexTermDescriptor;

                                    // The RalvoBex term descriptor is passed in the session slot of
                                    // the section reference. The padded identifier is passed as
                                    // the section identifier.
                                    RalvoBexSectionReference sectionReference = new RalvoBexSectionReference(localCourseCode, school_id_int, school_year, sectionIdPadded1, sectionIdPadded2, (Link)null);

                                    // Each range gets its own new GUID id, and its begin and end
                                    // dates are the clipped section dates; the other optional
                                    // fields start as null.
                                    RalvoBexStudentSectionAssociation studentSectionAssociation = new RalvoBexStudentSectionAssociation(
                                                Guid.NewGuid().ToString(),
                                                SectEntryDate_DateTime,
                                                null,
                                                sectionReference,
                                                studentShortRef,
                                                null,
                                                null,
                                                null,
                                                null,
                                                null,
                                                SectExitDate_DateTime,
                                                null,//bool? homeroomIndicator = null,
                                                studentSectionAssociationPrograms, //List<RalvoBexStudentSectionAssociationProgram> programs = null,
                                                null,//string repeatIdentifierDescriptor = null,
                                                null,//bool? teacherStudentDataLinkExclusion = null,
                                                null,//string termCompletionIndicator = null,
                                                null);

                                    //set the AttemptStatus
                                    string attemptStatusDescriptor = null;

                                    // Finds the grade column for this term. A term row matches
                                    // when its RalvoBex term descriptor equals the section's short
                                    // term code.
                                    for (int allTerms = 0; allTerms < dr_term_detail.Length; allTerms++)
                                    {
                                        string columnName = dr_term_detail[allTerms]["ColumnName"].ToString();
                                        string columnNameShort = dr_term_detail[allTerms]["ColumnNameShort"].ToString();
                                        string columnTermName = dr_term_detail[allTerms]["RalvoBexTermDescriptor_V3"].ToString();

                                        // Several term rows may match the short term code, and
                                        // each one with a usable final mark can replace the status
                                        // chosen by an earlier one.
                                        if (columnTermName == term_code_str)
                                        {
                                            string typeOfMark = "";
                                            if (dr_gradingSchemesDetail.Length > 0)
                                            {
                                                // The grading scheme row has one column per term,
                                                // named by ColumnNameShort, whose text gives the
                                                // kind of mark; only "Final" leads to an attempt
                                                // status.
                                                typeOfMark = dr_gradingSchemesDetail[0][columnNameShort].ToString();
                                            }
                                            if (typeOfMark == "Final")
                                            {
                                                // The grade id is read from the section row's column
                                                // named by ColumnName; Convert.ToInt16 throws if the
                                                // cell is DBNull or out of the Int16 range.
                                                int gradeId = Convert.ToInt16(dt_student_sections.Rows[z][columnName]);

                                                // A grade id whose name is blank leaves the attempt
                                                // status unset, and the association is posted
                                                // without one.
                                                if (ralvobex_zenretix.GetGradeName(dt_grade_names, gradeId, out bool IsIncomplete).Trim() != "")
                                                {
                                                    if (!isLast_structorID)
                                                    {
                                                        attemptStatusDescriptor = (string)ralvobex_zenretix.GetDescriptorURLandValue("attemptStatusDescriptor", "Unknown reason", System.DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                                                    }
                                                    else
                                                    {
                                                        // An empty string from this lookup also leaves the
                                                        // status unset.
                                                        string actual_attempt = GetAttempStatusFromGradeNameAndCreditsEarned(dt_grade_names, gradeId, CreditsEarnedOverride);
                                                        if (actual_attempt != "")
                                                        {
                                                            attemptStatusDescriptor = (string)ralvobex_zenretix.GetDescriptorURLandValue("attemptStatusDescriptor", actual_attempt, System.DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                                                        }
                                                    }
                                                }
                                            }

                                        }
                                    }

                                    // Still null when no matching term, no final mark or no usable
                                    // grade was found for this range.
                                    if (attemptStatusDescriptor != null)
                                    {
                                        studentSectionAssociation.AttemptStatusDescriptor = attemptStatusDescriptor;
                                    }

                                    if (studentSectionAssociationPrograms.Count > 0)
                                    {
                                        studentSectionAssociation.Programs = studentSectionAssociationPrograms;
                                    }

                                    // "0" leaves both dual-credit fields unset. "1" sets the
                                    // indicator to true, and any other value, including an empty
                                    // string, sets it to false while still attaching the "Dual
                                    // Enrollment" type descriptor.
                                    if (dualCredit != "0")
                                    {
                                        studentSectionAssociation.DualCreditIndicator = dualCredit == "1" ? true : false;
                                        studentSectionAssociation.DualCreditTypeDescriptor = ralvobex_zenretix.GetDescriptorURLandValue("dualCreditTypeDescriptor", "Dual Enrollment", System.DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                                    }

                                    // Every range that reaches this point is queued, with or
                                    // without an attempt status or dual-credit fields.
                                    L_studentSectionAssociations.Add(studentSectionAssociation);
                                }


                            }
                            else
                            {
                                // Reached when the section's term has no row for this building in
                                // dt_allScheduledTermDetails, and no association is built. If the
                                // term code is not a member of ZenretixTerms, Enum.GetName returns
                                // null and the term name in the message is empty.
                                DataRow dr_detail = dt_detail.NewRow();
                                // The term name in this message comes from the term code through
                                // the ZenretixTerms enum.
                                dr_detail["ERROR"] = "Building: " + dbBldgNum_int.ToString() + "Course: " + UserCourseID + "  SectionID: " + sectionID + " is configured for term " + Enum.GetName(typeof(ScheduleUtils_thread_safe.ZenretixTerms), term_code) + " which is missing a start or end date.";
                                // Records the time since the previous report row, then starts the
                                // next interval.
                                dr_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                                stopWatch.Restart();

                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail,
                                                                                IxteZa.Reporting.RalvoBexResourceTypes.StudentSectionAssociation,
                                                                                "Post",
                                                                                ref dt_detail);
                            }
                        }
                        else
                        {
                            // Reached when Classroom is blank; the row is reported but nothing is
                            // sent for it.
                            DataRow dr_detail = dt_detail.NewRow();
                            dr_detail["ERROR"] = "No location (room) assigned for Course: " + UserCourseID + "  SectionID: " + sectionID;
                            dr_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                            stopWatch.Restart();

                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail,
                                                                            IxteZa.Reporting.RalvoBexResourceTypes.StudentSectionAssociation,
                                                                            "Post",
                                                                            ref dt_detail);
                        }
                    }

                }


            }

            // Posting happens only if at least one range was built across all rows.
            if (L_studentSectionAssociations.Count > 0)
            {
                // One API client, built from the caller's configuration, serves every post.
                StudentSectionAssociationsApi studentSectionAssociationsApi = new StudentSectionAssociationsApi(clientConfigV7);

                int lastStatusCode = 0;
                string lastException = "";
                Dictionary<string, string> headers = new Dictionary<string, string>();
                string apiElapsedMilliseconds = "";
                string RetriesInvoked = "";
                string HttpStatusCodes = "";

                foreach (RalvoBexStudentSectionAssociation studentSectionAssociation in L_studentSectionAssociations)
                {
                    // Reset before each post so that a failed post never reports the status,
                    // message or timing headers of the one before it.
                    lastStatusCode = 0;
                    lastException = "";

                    headers.Clear();
                    apiElapsedMilliseconds = "";
                    RetriesInvoked = "";
                    HttpStatusCodes = "";

                    try
                    {
                        // Each association goes in its own request. A failure that surfaces as
                        // ApiException is reported and the loop continues, while any other
                        // exception type leaves the loop and the method, so the remaining
                        // associations are not sent.
                        ApiResponse<object> api_response = studentSectionAssociationsApi.PostStudentSectionAssociationWithHttpInfo(studentSectionAssociation);
                        lastStatusCode = api_response.StatusCode;
                        // The timing and retry values come from response headers. When a key is
                        // absent, TryGetValue sets the string to null; when the headers are null,
                        // the strings stay empty.
                        headers = (Dictionary<string, string>)api_response.Headers;
                        headers?.TryGetValue("ElapsedMilliseconds", out apiElapsedMilliseconds);
                        headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                        headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                    }
                    catch (ApiException e)
                    {
                        // On ApiException, the status code and message come from the exception,
                        // and no header values are recorded.
                        lastStatusCode = e.ErrorCode;
                        lastException = e.Message;
                    }

                    string beginDate_str;
                    if (studentSectionAssociation.BeginDate != null)
                    {
                        DateTime dt_def = (DateTime)studentSectionAssociation.BeginDate;
                        beginDate_str = dt_def.ToString("d"); //  d (Short date pattern)  2023-02-27
                    }

                    string endDate_str;
                    if (studentSectionAssociation.EndDate != null)
                    {
                        DateTime dt_def = (DateTime)studentSectionAssociation.EndDate;
                        endDate_str = dt_def.ToString("d"); //  d (Short date pattern)  2023-02-27
                    }

                    // One report row per post, whether it succeeds or fails: ERROR holds the
                    // status code with the exception message, which is empty on success, and
                    // JSON_SENT holds the serialized association.
                    DataRow dr_detail = dt_detail.NewRow();
                    // SectionIdentifier here is the padded "C..._S..._..." value built for the
                    // section.
                    dr_detail["ERROR_STU"] = "Student: " + studentSectionAssociation.StudentReference.StudentUniqueId + " SchoolID: " + studentSectionAssociation.SectionReference.SchoolId.ToString() + " Course: " + studentSectionAssociation.SectionReference.LocalCourseCode + "  Section: " + studentSectionAssociation.SectionReference.SectionIdentifier;
                    dr_detail["ERROR"] = lastStatusCode + " SendStudentSectionAssociation_base " + lastException;
                    dr_detail["ERROR_CODE"] = lastStatusCode.ToString();
                    dr_detail["JSON_SENT"] = studentSectionAssociation.ToJson();
                    dr_detail["API_RunDuration"] = apiElapsedMilliseconds;
                    dr_detail["RetriesInvoked"] = RetriesInvoked;
                    dr_detail["HttpStatusCodes"] = HttpStatusCodes;
                    dr_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                    stopWatch.Restart();

                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail,
                                                                    IxteZa.Reporting.RalvoBexResourceTypes.StudentSectionAssociation,
                                                                    "Post",
                                                                    ref dt_detail);
                }
            }
        }
    }

    /// <summary>
    /// Across the three helpers, the codes combine as "1" occupational only, "2" physical only, "3"
    /// speech-language only, "4" occupational and physical, "5" physical and speech-language, "6"
    /// occupational and speech-language, and "7" all three. This one is true for 1, 4, 6 and 7, and
    /// any other string, including null or empty, gives false.
    /// </summary>
    public static bool ServiceIncludesOccupationalTherapy(string combo_code)
    {
        bool OT = false;
        if (combo_code == "1" || combo_code == "4" || combo_code == "6" || combo_code == "7")
        {
            OT = true;
        }
        return OT;
    }

    /// <summary>
    /// True for "2", "4", "5" and "7". For example, "5" is also true in
    /// ServiceIncludesSpeechLanguageTherapy, so one code can turn on two services.
    /// </summary>
    public static bool ServiceIncludesPhysicalTherapy(string combo_code)
    {
        bool PT = false;
        if (combo_code == "2" || combo_code == "4" || combo_code == "5" || combo_code == "7")
        {
            PT = true;
        }
        return PT;
    }

    /// <summary>
    /// True for "3", "5", "6" and "7". "7" is the only code for which all three helpers return
    /// true, and the comparison is exact, so " 7" or "07" give false.
    /// </summary>
    public static bool ServiceIncludesSpeechLanguageTherapy(string combo_code)
    {
        bool SLT = false;
        if (combo_code == "3" || combo_code == "5" || combo_code == "6" || combo_code == "7")
        {
            SLT = true;
        }
        return SLT;
    }

}
