/*
 * Sends staff-to-section associations to the remote API and records every outcome as a row
 * appended to the shared dt_detail report table. It also repeats a per-building attendance send
 * for each building that maps to one database building number. The building method reads the
 * year's buildings table and calls the overload that also takes a building number, once per
 * matching building. The staff method walks each section row and collects up to four teachers. It
 * checks the state course code, the term and each teacher, builds association objects, then posts
 * them one at a time. Skips, errors and API results all become report rows whose duration column
 * comes from one stopwatch that most branches restart.
 */
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Domains;
using DormeRel.Sdk.Models.Resources;
using IxteZa;
using BririVio;
using MySql.Data.Types;
using Microsoft.IdentityModel.Tokens;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// Expands one database building number into every building that maps to it and runs the
    /// per-building overload for each. The same ref tables and progress values pass through every
    /// call.
    /// </summary>
    private static void SendOneBuildingStudentSchoolAttendanceEvents(MySqlConnection myConnection, string day_num, string db_building_number, ref DataTable dt_allDescriptors, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail, ref string progressMsg, ref int progress2)
    {
        //Allow for reporting of school of attendance when bldg is just a locator to another bldg w/ a db number

        int dbBuildingNumberValue;
        // A missing or non-numeric building number ends the method quietly, with no query, no
        // report row and no send.
        if (!int.TryParse(db_building_number, out dbBuildingNumberValue))
        {
            return;
        }

        // The buildings table name depends on the school year string, so each yearXXYY reads its
        // own table.
        string tName_ZENRETIXDbBuildingTemp = SolviVex.SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        // IFNULL lets a building with no DbBuildingNumber stand for itself. For value 5, building
        // 5 with a null DbBuildingNumber matches, and so does building 7 whose DbBuildingNumber is
        // 5. Only the parsed integer goes into the text.
        DataTable dt_temp = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
            " FROM " + tName_ZENRETIXDbBuildingTemp + " b " +
            " WHERE IFNULL(b.DbBuildingNumber,b.BuildingNumber) = " + dbBuildingNumberValue, myConnection);

        // When no building maps to the number, nothing is sent.
        if (dt_temp.Rows.Count > 0)
        {
            foreach (DataRow dr_temp in dt_temp.Rows)
            {
                // Each call gets the original database number plus this row's own BuildingNumber,
                // so one database building can trigger several sends.
                SendOneBuildingStudentSchoolAttendanceEvents(myConnection, day_num, db_building_number, dr_temp["BuildingNumber"].ToString(), ref dt_allDescriptors, yearXXYY, clientConfigV7, ref dt_detail, ref progressMsg, ref progress2);
            }
        }
    }//end function SendOneBuildingStudentSchoolAttendanceEvents

    /// <summary>
    /// Turns each section row into staff section associations and posts them. Every skipped course,
    /// teacher or term and every API result is appended to dt_detail. Expects SchoolId, dbBldgNum,
    /// BuildingNumber, GradingScheme and TermCode to be non-null, since Convert.ToInt32 throws on
    /// DBNull.
    /// </summary>
    private static void SendStaffSectionAssociation_base(DataTable dt_staff_sections, List<RalvoBexStaff> lst_Staff_cache, DataTable dt_gradingSchemesDetail, ref DataTable dt_AllDescriptors, ref DataTable dt_allScheduledTermDetails, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        
        // Measures the time between report rows; each ZENRETIX_RunDuration value is the time since
        // the last restart.
        System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
        stopwatch.Start();

        // The two-digit years become full years: "2223" gives 2022 and 2023. A string shorter than
        // four characters throws in Substring, and a non-digit throws in Convert.
        short yearBeginCC = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        short yearEndCC = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        // Scratch table of the section's teachers, one row per filled teacher slot. It is reused
        // for every section row.
        DataTable dt_teachers = new DataTable();
        dt_teachers.Columns.Add("StateID", typeof(string));
        dt_teachers.Columns.Add("Name", typeof(string));
        dt_teachers.Columns.Add("classroom_position", typeof(string));
        dt_teachers.AcceptChanges();

        for (int ss = 0; ss < dt_staff_sections.Rows.Count; ss++)
        {
            // Emptied for each section so teachers never carry over from the previous row.
            dt_teachers.Clear();
            // A slot counts only when its TeacherN column is not DBNull. Its state ID and
            // classroom position may still be empty and are reported in the teacher loop.
            if (dt_staff_sections.Rows[ss]["Teacher1"] != DBNull.Value)
            {
                dt_teachers.Rows.Add(new object[] { dt_staff_sections.Rows[ss]["Teacher1StateID"].ToString().Trim(), dt_staff_sections.Rows[ss]["Teacher1DisplayName"].ToString(), dt_staff_sections.Rows[ss]["Teacher1ClassroomPosition"].ToString() });
            }
            if (dt_staff_sections.Rows[ss]["Teacher2"] != DBNull.Value)
            {
                dt_teachers.Rows.Add(new object[] { dt_staff_sections.Rows[ss]["Teacher2StateID"].ToString().Trim(), dt_staff_sections.Rows[ss]["Teacher2DisplayName"].ToString(), dt_staff_sections.Rows[ss]["Teacher2ClassroomPosition"].ToString() });
            }
            if (dt_staff_sections.Rows[ss]["Teacher3"] != DBNull.Value)
            {
                dt_teachers.Rows.Add(new object[] { dt_staff_sections.Rows[ss]["Teacher3StateID"].ToString().Trim(), dt_staff_sections.Rows[ss]["Teacher3DisplayName"].ToString(), dt_staff_sections.Rows[ss]["Teacher3ClassroomPosition"].ToString() });
            }
            if (dt_staff_sections.Rows[ss]["Teacher4"] != DBNull.Value)
            {
                dt_teachers.Rows.Add(new object[] { dt_staff_sections.Rows[ss]["Teacher4StateID"].ToString().Trim(), dt_staff_sections.Rows[ss]["Teacher4DisplayName"].ToString(), dt_staff_sections.Rows[ss]["Teacher4ClassroomPosition"].ToString() });
            }
            dt_teachers.AcceptChanges();
            string course_state_code = dt_staff_sections.Rows[ss]["StateCourseCode"].ToString();

            int school_number = Convert.ToInt32(dt_staff_sections.Rows[ss]["SchoolId"]);
            int dbBldgNum = Convert.ToInt32(dt_staff_sections.Rows[ss]["dbBldgNum"]);
            int buildingNumber = Convert.ToInt32(dt_staff_sections.Rows[ss]["BuildingNumber"]);
            string term = dt_staff_sections.Rows[ss]["RalvoBexTermDescriptorName_Alt"].ToString();
            string termURL = "http://ralvobex.org/ODS/Descriptor/Term#" + term;
            String creditType = dt_staff_sections.Rows[ss]["ColumnNameShort"].ToString();    //COLUMN
            int gradingScheme = Convert.ToInt32(dt_staff_sections.Rows[ss]["GradingScheme"]);    //COLUMN
            string course_num = dt_staff_sections.Rows[ss]["UserCourseID"].ToString();    //COLUMN
            // For years starting before 2021 the course number comes from CourseNum, otherwise
            // from UserCourseID. It is used in the section code and in every message.
            if (yearBeginCC < 2021)
            {
                course_num = dt_staff_sections.Rows[ss]["CourseNum"].ToString();    //COLUMN
            }
            // An empty state course code skips the whole section and gives one report row in the
            // final else branch.
            if (course_state_code != "")
            {
                List<RalvoBexStaffSectionAssociation> lst_staffsectionassoc = new List<RalvoBexStaffSectionAssociation>();

                string course_name = dt_staff_sections.Rows[ss]["CourseName"].ToString();    //COLUMN
                string section = dt_staff_sections.Rows[ss]["SectionID"].ToString();    //COLUMN
                int termCode = Convert.ToInt32(dt_staff_sections.Rows[ss]["TermCode"]);    //COLUMN
                var term_code_desc = dt_staff_sections.Rows[ss]["TermCodeDescShort"].ToString();    //COLUMN
                        
                String period = dt_staff_sections.Rows[ss]["Period"].ToString();
                // A DBNull status turns into an empty string and passes both checks. "Replaced By"
                // is tested first, so a status starting with "D" that also contains it is reported
                // as archived.
                string primaryCourseCodeStatus = dt_staff_sections.Rows[ss]["CourseCodeStatus"]?.ToString();
                if (primaryCourseCodeStatus.Contains("Replaced By"))
                {
                    DataRow dr_dtReport_temp = dt_detail.NewRow();
                    dr_dtReport_temp["ERROR"] = "Course: " + course_num + " - State Course Code has been archived.  Please edit on Schedules - Course - Edit Course Data in State Specific - Course tab.";
                    dr_dtReport_temp["ZENRETIX_RunDuration"] = (stopwatch.ElapsedMilliseconds).ToString();
                    stopwatch.Restart();
                    // Archived and deprecated courses are logged under the "Send" stage, while
                    // every other row here uses "Post".
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_dtReport_temp, Reporting.RalvoBexResourceTypes.STAFF_SECTION_ASSOCIATION, "Send", ref dt_detail);
                }
                else if (primaryCourseCodeStatus.StartsWith("D"))
                {
                    DataRow dr_dtReport_temp = dt_detail.NewRow();
                    dr_dtReport_temp["ERROR"] = "Course: " + course_num + " - State Course Code has been deprecated.  Please edit on Schedules - Course - Edit Course Data in State Specific - Course tab.";
                    dr_dtReport_temp["ZENRETIX_RunDuration"] = (stopwatch.ElapsedMilliseconds).ToString();
                    stopwatch.Restart();
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_dtReport_temp, Reporting.RalvoBexResourceTypes.STAFF_SECTION_ASSOCIATION, "Send", ref dt_detail);
                }
                else
                {
                    int gradeScheme = Convert.ToInt32(dt_staff_sections.Rows[ss]["GradingScheme"]);
                    // The grading scheme must have a row in dt_gradingSchemesDetail; if none
                    // matches, indexing [0] throws IndexOutOfRangeException.
                    Boolean is_inverted = Convert.ToBoolean(dt_gradingSchemesDetail.Select("GradingSchemeID=" + gradeScheme)[0]["IsInvertedScheme"]);
                    int courseTermType = Convert.ToInt32(dt_staff_sections.Rows[ss]["CourseTermType"]);

                    DataRow[] drs_t = dt_allScheduledTermDetails.Select("DbBuildingNumber =" + dbBldgNum);
                    int termcode_to_use = -1;

                    termcode_to_use = termCode;
                    // The term is looked up by term code and database building together, and only
                    // exactly one match continues.
                    DataRow[] dr_terms = dt_allScheduledTermDetails.Select("termCode = " + termcode_to_use + " AND DbBuildingNumber =" + dbBldgNum);
                    if (dr_terms.Length == 1)
                    {
                        string session_name = dr_terms[0]["RalvoBexTermDescriptorName_Alt"].ToString();
                        var term_description = dr_terms[0]["TermCodeDesc"].ToString();
                        string local_course_code = "";
                        // The date columns must hold MySqlDateTime values for these casts; IsNull
                        // is turned into a null DateTime further down.
                        var startDateMDY = (MySqlDateTime)dr_terms[0]["StartDate"];
                        var endDateMDY = (MySqlDateTime)dr_terms[0]["EndDate"];
                        // Builds the section code from zero-padded parts: course "123", section
                        // "4" and term "S1" give "C00123_S004_S1". PadLeft never shortens longer
                        // values.
                        local_course_code = "C" + course_num.PadLeft(5, '0') + "_S" + section.PadLeft(3, '0') + "_" + term_code_desc;

                        // One section reference is shared by every association built for this
                        // section.
                        RalvoBexSectionReference sectionReference = new RalvoBexSectionReference(course_num, school_number, yearEndCC, local_course_code, session_name);

                        // i is the teacher's position among filled slots, not the slot number. If
                        // Teacher1 is empty and Teacher2 is set, Teacher2's messages say teacher
                        // 1.
                        int i = 0;
                        foreach (DataRow teacher_org in dt_teachers.Rows)
                        {
                            i++;
                                // A teacher needs a state ID, then a classroom position, then a
                                // match in the staff cache. Each missing step adds its own report
                                // row.
                                if (teacher_org["StateID"].ToString() != "")
                                {
                                    if (teacher_org["classroom_position"].ToString() != "")
                                    {
                                        // This passes when any of the section's four untrimmed
                                        // TeacherN state IDs matches a cached StaffUniqueId. The
                                        // reference below uses the current teacher's trimmed ID.
                                        if (lst_Staff_cache.FindAll(staffs => (staffs.StaffUniqueId == dt_staff_sections.Rows[ss]["Teacher1StateID"].ToString() ||
                                                                               staffs.StaffUniqueId == dt_staff_sections.Rows[ss]["Teacher2StateID"].ToString() ||
                                                                               staffs.StaffUniqueId == dt_staff_sections.Rows[ss]["Teacher3StateID"].ToString() ||
                                                                               staffs.StaffUniqueId == dt_staff_sections.Rows[ss]["Teacher4StateID"].ToString()  )).Count > 0)
                                        {
                                            RalvoBexStaffReference stfRef = new RalvoBexStaffReference(teacher_org["StateID"].ToString()); 

                                            Guid write_operation_index = new Guid();
                                            string write_operation_index_string = write_operation_index.ToString();

                                            // A null start date from MySQL becomes a null
                                            // beginDate instead of a default DateTime.
                                            DateTime? dt_si_start = startDateMDY.IsNull ? (DateTime?)null : startDateMDY.Value;
                                            RalvoBexStaffSectionAssociation newStaffSess =
                                                       new RalvoBexStaffSectionAssociation(
                                                           id: write_operation_index_string,
                                                           beginDate: dt_si_start,
                                                           sectionReference: sectionReference,
                                                           staffReference: stfRef,
                                                           classroomPositionDescriptor: IxteZa.Marshaling.Descriptors.ClassroomPosition("http://ralvobex.org/ODS/Descriptor/ClassroomPositionDescriptor#", teacher_org["classroom_position"].ToString()),
                                                           endDate: endDateMDY.IsNull ? (DateTime?)null : endDateMDY.Value
                                                       );
                                            // Associations are only collected here; posting waits
                                            // until every teacher in the section has been checked.
                                            lst_staffsectionassoc.Add(newStaffSess);
                                        }
                                        else
                                        {
                                            // This row records no duration and does not restart
                                            // the stopwatch, so the next duration also covers this
                                            // time.
                                            DataRow dr_dtReport_temp = dt_detail.NewRow();
                                            dr_dtReport_temp["ERROR_STU"] = "School: " + school_number + "  Teacher: (" + teacher_org["StateID"].ToString() + ") " + teacher_org["Name"].ToString();
                                            dr_dtReport_temp["ERROR"] = "No Staff record Exists for this Teacher in " + stateDataSystemBrandname + ".";

                                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_dtReport_temp, Reporting.RalvoBexResourceTypes.STAFF_SECTION_ASSOCIATION, "Post", ref dt_detail);
                                        }

                                    }
                                    else
                                    {
                                        DataRow dr_dtReport_temp = dt_detail.NewRow();
                                        dr_dtReport_temp["ERROR"] = "Teacher: " + teacher_org["Name"].ToString() + ": No Classroom Position specified for teacher " + i.ToString() + ": " + teacher_org["Name"].ToString() + " , of course: " + course_num + " Building: " + dbBldgNum + ".";
                                        dr_dtReport_temp["ZENRETIX_RunDuration"] = (stopwatch.ElapsedMilliseconds).ToString();
                                        stopwatch.Restart();
                                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_dtReport_temp, Reporting.RalvoBexResourceTypes.STAFF_SECTION_ASSOCIATION, "Post", ref dt_detail);
                                    }
                                }
                                else
                                {
                                    DataRow dr_dtReport_temp = dt_detail.NewRow();
                                    dr_dtReport_temp["ERROR"] = "Teacher: " + teacher_org["Name"].ToString() + ": No " + stateIdentificationSystemBrandname + " specified for teacher " + i.ToString() + " of course: " + course_num + " Building: " + dbBldgNum + ".";
                                    dr_dtReport_temp["ZENRETIX_RunDuration"] = (stopwatch.ElapsedMilliseconds).ToString();
                                    stopwatch.Restart();
                                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_dtReport_temp, Reporting.RalvoBexResourceTypes.STAFF_SECTION_ASSOCIATION, "Post", ref dt_detail);
                                }

                        }   //end foreach teacher
                        // The restart keeps teacher checks out of the first post's recorded
                        // duration.
                        stopwatch.Restart();
                        // A section with no valid teacher gives one "no reportable" row instead of
                        // posts.
                        if (lst_staffsectionassoc.Count >= 1)
                        {
                            int returnval = 0;
                            string returnval_desc = "";

                            // One API client built from clientConfigV7 serves every post for this
                            // section.
                            var staffSectionAssociation_api = new StaffSectionAssociationsApi(clientConfigV7);
                            foreach (RalvoBexStaffSectionAssociation staffSectionAssociation in lst_staffsectionassoc)
                            {
                                Dictionary<string, string> headerInfo = new Dictionary<string, string>();
                                returnval = 0;
                                returnval_desc = "";
                                string StUD_IFNEW_BeginDate_MDY = "";
                                // The begin date is shown in the current culture's short date
                                // pattern inside the report text; an unset date leaves it empty.
                                if (staffSectionAssociation.BeginDate != null)
                                {
                                    DateTime mtt = staffSectionAssociation.BeginDate.Value;
                                    StUD_IFNEW_BeginDate_MDY = mtt.ToString("d");
                                }
                                if (staffSectionAssociation.EndDate != null)
                                {
                                    DateTime mtt = staffSectionAssociation.EndDate.Value;

                                    var StUD_IFNEW_EndDate_MDY = mtt.ToString("d");
                                }
                                // Each post is tried on its own, so one failure does not stop the
                                // rest. Only ApiException is caught; other exceptions leave the
                                // method.
                                try
                                {
                                    // Any response that does not throw is recorded as a row with
                                    // its status code and the JSON that was sent.
                                    var ret = staffSectionAssociation_api.PostStaffSectionAssociationWithHttpInfo(staffSectionAssociation);
                                    returnval = ret.StatusCode;
                                    headerInfo = ret.Headers;
                                    DataRow dr_dtReport_temp = dt_detail.NewRow();
                                    dr_dtReport_temp["ERROR_STU"] = "Teacher: " + staffSectionAssociation.StaffReference.StaffUniqueId + " School " + school_number + " Course " + course_num + " " + staffSectionAssociation.SectionReference.SectionIdentifier + " Per" + period + " SectEntryDate " + StUD_IFNEW_BeginDate_MDY + "";
                                    dr_dtReport_temp["ERROR"] = returnval + " StuSectAssoc  " + returnval_desc;
                                    dr_dtReport_temp["ERROR_CODE"] = returnval.ToString();
                                    dr_dtReport_temp["JSON_SENT"] = staffSectionAssociation.ToJson();
                                    string api_RunDuration = "";
                                    string api_RetriesInvoked = "";
                                    string api_HttpStatusCodes = "";

                                    // A missing header key makes TryGetValue set the value to
                                    // null. A null header dictionary skips all three lookups and
                                    // leaves the empty strings.
                                    headerInfo?.TryGetValue("ElapsedMilliseconds", out api_RunDuration);
                                    headerInfo?.TryGetValue("RetriesInvoked", out api_RetriesInvoked);
                                    headerInfo?.TryGetValue("HttpStatusCodes", out api_HttpStatusCodes);
                                    dr_dtReport_temp["API_RunDuration"] = api_RunDuration;
                                    dr_dtReport_temp["ZENRETIX_RunDuration"] = (stopwatch.ElapsedMilliseconds).ToString();
                                    stopwatch.Restart();

                                    dr_dtReport_temp["RetriesInvoked"] = api_RetriesInvoked;
                                    dr_dtReport_temp["HttpStatusCodes"] = api_HttpStatusCodes;

                                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_dtReport_temp, Reporting.RalvoBexResourceTypes.STAFF_SECTION_ASSOCIATION, "Post", ref dt_detail);

                                }
                                catch (ApiException e2)
                                {
                                    // The error code and message from the exception fill the same
                                    // columns a normal response would, so both cases read alike in
                                    // the report.
                                    returnval = e2.ErrorCode;
                                    returnval_desc = e2.Message;
                                    DataRow dr_dtReport_temp = dt_detail.NewRow();
                                    dr_dtReport_temp["ERROR_STU"] = "Teacher: " + staffSectionAssociation.StaffReference.StaffUniqueId + " School " + school_number + " Course " + course_num + " " + staffSectionAssociation.SectionReference.SectionIdentifier + " Per" + period + " SectEntryDate " + StUD_IFNEW_BeginDate_MDY + "";
                                    dr_dtReport_temp["ERROR"] = returnval + " StuSectAssoc  " + returnval_desc;
                                    dr_dtReport_temp["ERROR_CODE"] = returnval.ToString();
                                    dr_dtReport_temp["JSON_SENT"] = staffSectionAssociation.ToJson();
                                    dr_dtReport_temp["ZENRETIX_RunDuration"] = (stopwatch.ElapsedMilliseconds).ToString();
                                    stopwatch.Restart();

                                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_dtReport_temp, Reporting.RalvoBexResourceTypes.STAFF_SECTION_ASSOCIATION, "Post", ref dt_detail);
                                }
                            }
                        }
                        else
                        {
                            // Reported with code "0" so it can be told apart from HTTP results.
                            DataRow dr_dtReport_temp = dt_detail.NewRow();
                            dr_dtReport_temp["ERROR_STU"] = "School: " + school_number + " Course: " + course_num;
                            dr_dtReport_temp["ERROR"] = "Course does not have any reportable Staff section Associations.";
                            dr_dtReport_temp["ERROR_CODE"] = "0";
                            dr_dtReport_temp["ZENRETIX_RunDuration"] = (stopwatch.ElapsedMilliseconds).ToString();
                            stopwatch.Restart();
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_dtReport_temp, Reporting.RalvoBexResourceTypes.STAFF_SECTION_ASSOCIATION, "Post", ref dt_detail);
                        }
                    }
                    else
                    {
                        // Zero or several matching term rows both land here. No duration is
                        // written and the stopwatch keeps running into the next row's timing.
                        DataRow dr_dtReport_temp = dt_detail.NewRow();
                        dr_dtReport_temp["ERROR_STU"] = "School: " + school_number + " Course: " + course_num + " TermCode: " + termcode_to_use;
                        dr_dtReport_temp["ERROR"] = "Term is Missing Start and End Dates. ";
                        dr_dtReport_temp["ERROR_CODE"] = "0";
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_dtReport_temp, Reporting.RalvoBexResourceTypes.STAFF_SECTION_ASSOCIATION, "Post", ref dt_detail);
                    }
                }   //end course is deprecated
            }//end if course_state_code <> ""
            else
            {
                // Records the elapsed time but does not restart the stopwatch, so the next row's
                // duration includes this time as well.
                DataRow dr_dtReport_temp = dt_detail.NewRow();
                dr_dtReport_temp["ERROR_STU"] = "Course: " + course_num;
                dr_dtReport_temp["ERROR"] = "Course does not have a state course code assigned.";
                dr_dtReport_temp["ZENRETIX_RunDuration"] = (stopwatch.ElapsedMilliseconds).ToString();

                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_dtReport_temp, Reporting.RalvoBexResourceTypes.STAFF_SECTION_ASSOCIATION, "Post", ref dt_detail);

            }
        }//end for loop ss   in database sessions
    }
}
