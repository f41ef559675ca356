/*
 * Builds course resources from one course DataRow and posts each through the generated CoursesApi
 * client, recording every outcome as a row in the shared dt_detail report table.
 * SendOneCourse_College handles college records: RecordType "1" at course level "4" or "5", and
 * RecordType "4", each with its own fixed descriptors; any other combination sends nothing.
 * SendOneCourse_LEA handles district courses, adding level characteristics from flag columns and,
 * for course level "14", standards, curriculum, assessment tools, programs and location taken from
 * four early-education tables filtered by course number. Both methods follow the same order: build
 * the core course, build the MN extension, attach it, post, then hand the report row to
 * Reporting.AddCountableRowToRalvoBexReportWithDefaults.
 */
using System;
using System.Web.UI;
using MySql.Data.MySqlClient;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using Ionic.Zip;
using IxteZa;
using RalvoBex.MN.Sdk;
using RalvoBex.MN.Sdk.Apis.Mnprofile;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{

    /// <summary>
    /// Posts at most one course per call, and only when RecordType and CourseLevel match one of the
    /// two branches below. Every posted course adds exactly one row to dt_detail, whether the
    /// server accepts or rejects it.
    /// </summary>
    public static void SendOneCourse_College(MySqlConnection myConnection, string localCourseCode, string course_number, int school_id, int lea_id, string yearXXYY, DataRow dr_course, Configuration clientConfigV7, ref DataTable dt_detail)
    {

        // A new client is built on each call from the caller's configuration, so nothing is shared
        // between calls except what clientConfigV7 carries.
        var courseApiInstance = new CoursesApi(clientConfigV7);

        // Takes characters 2 and 3 of the school-year string and prefixes "20", so "2324" gives
        // "24" and then 2024. A string shorter than four characters makes Substring throw.
        Int16 year = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        string reportedType = dr_course["RecordType"].ToString();
        string level = dr_course["CourseLevel"].ToString();

        // Left-pads the state code with zeros to six characters, so "42" becomes "000042". Codes
        // already six or more characters long are left as they are.
        string codeState = dr_course["StateCourseCode"].ToString().PadLeft(6, '0');

        string TermType = dr_course["RalvoBexTermDescriptor_MN"].ToString();
        string collegeTitle = dr_course["CollegeCourseTitle"].ToString();
        string collegeCode = dr_course["CollegeCourseCode"].ToString();
        string collegeID = dr_course["CollegeEdOrgID"].ToString();
        string courseLevelDesc = dr_course["CourseLevelShortDescription"].ToString();
        bool isGraduationRequirement = Convert.ToBoolean(dr_course["IsGradRequirement"]);

        // An empty CollegeEdOrgID leaves the organization id at 0. Any non-empty value must parse
        // as an integer, or Convert.ToInt32 throws before anything is posted.
        int collegeIDint = 0;
        if (collegeID != "")
        {
            collegeIDint = Convert.ToInt32(collegeID);
        }

        string TermDescriptor = dr_course["TermCode"].ToString();
        string fullTermDescriptor = dr_course["RalvoBexTermDescriptor_MN"].ToString();

        // RecordType "1" is only sent for levels "4" and "5". RecordType "4" is sent at any level
        // through the else-if branch.
        if ((reportedType == "1") && ((level == "5") || (level == "4")))
        {
            if (codeState != "" && codeState != "0")
            {
                var _courseReference = new RalvoBexCourseReference(codeState, 1);
                var _sessionReference = new RalvoBexSessionReference(school_id, year, TermType);

                var _educationOrganizationReference = new RalvoBexEducationOrganizationReference(collegeIDint);

                var ralvobexCourseIdentificationCode_list = new List<RalvoBexCourseIdentificationCode>();
                // Type "1" college courses are identified under the LEA course code system. The
                // type "4" branch uses the University course code system instead.
                string CourseIdentificationSystemDescriptor = "uri://ralvobex.org/CourseIdentificationSystemDescriptor#LEA course code";
                string CourseDefinedBy = "uri://education.mn.gov/CourseDefinedByDescriptor#College";
                // The code value joins the LEA id and the college course code with a hyphen, so
                // LEA 1234 and code "MATH101" give "1234-MATH101". The same string is reused as
                // the course code below.
                var ralvobexCourseIdentificationCode = new RalvoBexCourseIdentificationCode(CourseIdentificationSystemDescriptor, lea_id.ToString(), null, lea_id + "-" + collegeCode);
                ralvobexCourseIdentificationCode_list.Add(ralvobexCourseIdentificationCode);

                // Weight becomes the credits value and SequenceLimit becomes the sequence value.
                // Both columns must hold convertible values; SequenceLimit must also fit in a
                // 16-bit integer.
                double weight = Convert.ToDouble(dr_course["Weight"]);

                Int16 sequenceLimit = Convert.ToInt16(dr_course["SequenceLimit"]);

                Guid _courseDefinedByDescriptor = new Guid();

                string _id = _courseDefinedByDescriptor.ToString();
                string _code = lea_id + "-" + collegeCode;
                var _identificationCodes = ralvobexCourseIdentificationCode_list;
                var _educationOrganizationReference1 = _educationOrganizationReference;
                string _courseDefinedByDescriptor1 = CourseDefinedBy;
                string _courseTitle = collegeTitle;
                bool? _isGradRequirement = isGraduationRequirement;
                var _credits = weight;
                int? _sequenceLimit = sequenceLimit;

                // The constructor is positional, so each named value must sit in its exact slot
                // and every other slot is passed null. Graduation requirement, credits and
                // sequence limit are read from the row in this branch.
                var ralvobexCourse = new RalvoBexCourse(_id, _code, _identificationCodes, _educationOrganizationReference1, null, null, null, _courseDefinedByDescriptor1, null, null, _courseTitle,
                    null, _isGradRequirement, null, null, null, null, null, _credits, null, null, null, null, _sequenceLimit, null, null, null, null);


                CourseExtensions courseExt = new CourseExtensions(null);

                // Clears the local before building the extension so that the sequence value goes
                // only on the core course and the MN extension's slot stays empty.
                _sequenceLimit = null;
                MnCourseExtension _MN = new MnCourseExtension(null, null, null, _sequenceLimit, null, null, null, null);
                // The descriptor suffix is taken verbatim from StandardAddressedDescription. An
                // empty column still produces the prefix with nothing after the "#".
                _MN.StandardAddressedDescriptor = "uri://education.mn.gov/StandardAddressedDescriptor#" + dr_course["StandardAddressedDescription"].ToString();

                var MnCourseLevelType_list = new List<MnCourseLevelType>();
                // Each character of the trimmed short description becomes its own level type, so
                // "AB" yields the descriptors "#A" and "#B" in that order. An empty description
                // leaves LevelTypes unset.
                courseLevelDesc = courseLevelDesc.Trim();
                if (courseLevelDesc != "")
                {
                    for (int iLevel = 0; iLevel < courseLevelDesc.Length; iLevel++)
                    {
                        string thisLevel = courseLevelDesc.Substring(iLevel, 1);
                        MnCourseLevelType _MnCourseLevelType = new MnCourseLevelType("uri://education.mn.gov/CourseLevelTypeDescriptor#" + thisLevel);
                        MnCourseLevelType_list.Add(_MnCourseLevelType);

                    }
                    _MN.LevelTypes = MnCourseLevelType_list;
                }
                // The extension is attached only after all of its fields are set, so the posted
                // JSON carries the complete MN block.
                courseExt.MN = _MN;
                ralvobexCourse.Ext = courseExt;

                // rcvd holds the HTTP status whether the post succeeds or throws, and
                // jsonServerError stays empty on success.
                int rcvd = 0;
                string jsonServerError = "";
                try
                {
                    // Only ApiException is caught here. Any other exception from the client leaves
                    // the method without adding a report row.
                    rcvd = courseApiInstance.PostcourseWithHttpInfo(ralvobexCourse).StatusCode;
                }
                catch (ApiException e)
                {
                    // On failure the exception's error code stands in for the status and its
                    // message becomes the server error text.
                    rcvd = e.ErrorCode;
                    jsonServerError = e.Message;
                }

                // ERROR_STU identifies the course by LEA id, college code, local course number,
                // state code and term type, so report rows can be traced back to their source
                // record.
                DataRow dr_report = dt_detail.NewRow();
                dr_report["ERROR_STU"] = "LEA ID: " + lea_id + "  College Course Number: " + collegeCode + "  Course Number: " + localCourseCode + "  State Course Code: " + codeState + "  Term Type: " + TermType;
                // On success the message is empty, so a status of 200 gives "200 " with a trailing
                // space.
                dr_report["ERROR"] = rcvd + " " + jsonServerError;
                dr_report["ERROR_CODE"] = rcvd.ToString();
                // The serialized course is stored so the report shows exactly what was sent.
                dr_report["JSON_SENT"] = ralvobexCourse.ToJson();

                // dt_detail is passed by reference, so the caller sees the added row after this
                // method returns.
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, Reporting.RalvoBexResourceTypes.Course, "post", ref dt_detail);
                return;
            }
        }
        else if (reportedType == "4")
        {
            // Type "4" college courses follow the same build-and-post steps as type "1" but use
            // fixed values in place of several row columns.
            if (codeState != "" && codeState !="0")
            {
                var _courseReference = new RalvoBexCourseReference(codeState, 1);
                var _sessionReference = new RalvoBexSessionReference(school_id, year, TermType);

                var _educationOrganizationReference = new RalvoBexEducationOrganizationReference(collegeIDint);

                var ralvobexCourseIdentificationCode_list = new List<RalvoBexCourseIdentificationCode>();
                // Type "4" college courses use the University course code system, although the
                // code value is built the same way, as LEA id, hyphen, college code.
                string CourseIdentificationSystemDescriptor = "uri://ralvobex.org/CourseIdentificationSystemDescriptor#University course code";
                string CourseDefinedBy = "uri://education.mn.gov/CourseDefinedByDescriptor#College";
                var ralvobexCourseIdentificationCode = new RalvoBexCourseIdentificationCode(CourseIdentificationSystemDescriptor, lea_id.ToString(), null, lea_id + "-" + collegeCode);
                ralvobexCourseIdentificationCode_list.Add(ralvobexCourseIdentificationCode);
                // Type "4" courses are always reported as not a graduation requirement; the row's
                // IsGradRequirement column is not used in this branch.
                bool isGRequired = false;


                double weight = Convert.ToDouble(dr_course["Weight"]);
                // SequenceLimit is still converted here, so an invalid value throws even though
                // the course is sent with a fixed sequence limit of 1.
                Int16 sequenceLimit = Convert.ToInt16(dr_course["SequenceLimit"]);

                Guid _courseDefinedByDescriptor = new Guid();

                string _id = _courseDefinedByDescriptor.ToString();
                string _code = lea_id + "-" + collegeCode;
                var _identificationCodes = ralvobexCourseIdentificationCode_list;
                var _educationOrganizationReference1 = _educationOrganizationReference;
                string _courseDefinedByDescriptor1 = CourseDefinedBy;
                string _courseTitle = collegeTitle;
                var _isGradRequirement = isGRequired;
                var _credits = weight;
                // A fixed sequence limit of 1 goes on the core course in place of the row's value.
                int? _sequenceLimit = 1;

                var ralvobexCourse = new RalvoBexCourse(_id, _code, _identificationCodes, _educationOrganizationReference1, null, null, null, _courseDefinedByDescriptor1, null, null, _courseTitle,
                    null, _isGradRequirement, null, null, null, null, null, _credits, null, null, null, null, _sequenceLimit, null, null, null, null);

                CourseExtensions courseExt = new CourseExtensions(null);

                _sequenceLimit = null;
                MnCourseExtension _MN = new MnCourseExtension(null, null, null, _sequenceLimit, null, null, null, null);
                // The standard addressed is fixed to "None" instead of being read from the row.
                _MN.StandardAddressedDescriptor = "uri://education.mn.gov/StandardAddressedDescriptor#None";


                var MnCourseLevelType_list = new List<MnCourseLevelType>();

                // A single level type "X" replaces the per-character levels used in the type "1"
                // branch, so CourseLevelShortDescription is not used here.
                var _MnCourseLevelType = new MnCourseLevelType("uri://education.mn.gov/CourseLevelTypeDescriptor#X");
                MnCourseLevelType_list.Add(_MnCourseLevelType);
                _MN.LevelTypes = MnCourseLevelType_list;

                courseExt.MN = _MN;

                ralvobexCourse.Ext = courseExt;

                int rcvd = 0;
                string jsonServerError = "";
                try
                {
                    rcvd = courseApiInstance.PostcourseWithHttpInfo(ralvobexCourse).StatusCode;
                }
                catch (ApiException e)
                {
                    rcvd = e.ErrorCode;
                    jsonServerError = e.Message;
                }

                DataRow dr_report = dt_detail.NewRow();
                dr_report["ERROR_STU"] = "LEA ID: " + lea_id + "  College Course Number: " + collegeCode + "  Course Number: " + localCourseCode + "  State Course Code: " + codeState + "  Term Type: " + TermType;
                dr_report["ERROR"] = rcvd + " " + jsonServerError;
                dr_report["ERROR_CODE"] = rcvd.ToString();
                dr_report["JSON_SENT"] = ralvobexCourse.ToJson();

                // This branch adds its report row the same way as the type "1" branch and then
                // falls through to the end of the method.
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, Reporting.RalvoBexResourceTypes.Course, "post", ref dt_detail);

            }
        }
    }

    /// <summary>
    /// Posts one district-defined course. Validation failures add an error row with code "000" and
    /// return without posting, while successful builds post and report like the college path.
    /// </summary>
    public static void SendOneCourse_LEA(MySqlConnection myConnection, string localCourseCode, string course_number, int school_id, int lea_id, string yearXXYY, DataRow dr_course, ref DataTable dt_ee_curriculum, ref DataTable dt_ee_assessment, ref DataTable dt_ee_programs, ref DataTable dt_ee_standards, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var courseApiInstance = new CoursesApi(clientConfigV7);

        // District courses are owned by the LEA, so the organization reference uses lea_id, unlike
        // the college path which uses the college's organization id.
        var _educationOrganizationReference = new RalvoBexEducationOrganizationReference(lea_id);

        // Pads the state code to six characters the same way as the college path, so "42" becomes
        // "000042".
        string codeState = dr_course["StateCourseCode"].ToString().PadLeft(6, '0');
        string reportedType = dr_course["RecordType"].ToString();
        if (codeState != "" && codeState != "0")
        {
            string courseName = dr_course["CourseName"].ToString();
            // RecordType "4" courses get " DirectPay" appended to the title, and later skip the
            // standard-addressed and level-type block.
            if (reportedType == "4")
            {
                courseName = courseName + " DirectPay";
            }
            string TermType = dr_course["RalvoBexTermDescriptor_MN"].ToString();
            bool isGraduationRequirement = Convert.ToBoolean(dr_course["IsGradRequirement"]);
            string level = dr_course["CourseLevel"].ToString();
            string courseLevelDesc = dr_course["CourseLevelShortDescription"].ToString();

            var ralvobexCourseIdentificationCode_list = new List<RalvoBexCourseIdentificationCode>();
            // The identification code joins school id and local course code with a hyphen, for
            // example school 56 and course "ENG9" give "56-ENG9". This value is also used as the
            // course code.
            var ralvobexCourseIdentificationCode = new RalvoBexCourseIdentificationCode("uri://ralvobex.org/CourseIdentificationSystemDescriptor#LEA course code", lea_id.ToString(), null, school_id + "-" + localCourseCode);
            ralvobexCourseIdentificationCode_list.Add(ralvobexCourseIdentificationCode);

            bool? _isGradRequirement = isGraduationRequirement;
            // The characteristics list stays null unless at least one flag is set, so a course
            // with no flags sends no characteristics at all rather than an empty list.
            List<RalvoBexCourseLevelCharacteristic> courseLevelCharacteristics_list = null;

            bool programABE = Convert.ToBoolean(dr_course["IsEarlyEducationAbeIndicator"]);
            bool programFederal = Convert.ToBoolean(dr_course["IsEarlyEducationFederalProgram"]);
            bool programState = Convert.ToBoolean(dr_course["IsEarlyEducationStateProgram"]);
            bool isEOC = Convert.ToBoolean(dr_course["IsEndOfCourse"]);
            // Each true flag adds one descriptor in the fixed order ABE, FPI, SPI, EOC. For
            // example, a course with the federal and end-of-course flags set gets FPI and then
            // EOC.
            if ((programABE | programFederal | programState | isEOC))
            {
                courseLevelCharacteristics_list = new List<RalvoBexCourseLevelCharacteristic>();

                string courseLevelCharString = "uri://education.mn.gov/CourseLevelCharacteristicDescriptor#";
                if (programABE)
                {
                    var courseLevelCharacteristic_ABE = new RalvoBexCourseLevelCharacteristic(courseLevelCharString + "ABE");
                    courseLevelCharacteristics_list.Add(courseLevelCharacteristic_ABE);
                }
                if (programFederal)
                {
                    var courseLevelCharacteristic_FPI = new RalvoBexCourseLevelCharacteristic(courseLevelCharString + "FPI");
                    courseLevelCharacteristics_list.Add(courseLevelCharacteristic_FPI);
                }
                if (programState)
                {
                    var courseLevelCharacteristic_SPI = new RalvoBexCourseLevelCharacteristic(courseLevelCharString + "SPI");
                    courseLevelCharacteristics_list.Add(courseLevelCharacteristic_SPI);
                }
                if (isEOC)
                {
                    var courseLevelCharacteristic_EOC = new RalvoBexCourseLevelCharacteristic(courseLevelCharString + "EOC");
                    courseLevelCharacteristics_list.Add(courseLevelCharacteristic_EOC);
                }
            }

            double weight = Convert.ToDouble(dr_course["Weight"]);

            string _courseDescription = null;

            // The description is filled from CourseComment only when NeedsCourseComment accepts
            // the state code; otherwise it stays null.
            if (NeedsCourseComment(codeState))
            {
                _courseDescription = dr_course["CourseComment"].ToString();
            }

            Int16 sequenceLimit = Convert.ToInt16(dr_course["SequenceLimit"]);

            string courseDefinedByDescriptor = "uri://education.mn.gov/CourseDefinedByDescriptor#LEA";

            var _id = new Guid().ToString();
            var _code = school_id + "-" + localCourseCode;
            var _identificationCodes = ralvobexCourseIdentificationCode_list;
            var _educationOrganizationReference1 = _educationOrganizationReference;
            var _courseDefinedByDescriptor = courseDefinedByDescriptor;
            var _courseTitle = courseName;
            var _courseLevelCharacteristics = courseLevelCharacteristics_list;
            // _sequenceLimit stays null, and the row's SequenceLimit travels as _sequenceOfCourse
            // in the core course's sequence slot.
            Int32? _sequenceLimit = null;
            Double? _maxCredits = weight;
            int? _sequenceOfCourse = sequenceLimit;


            // Same positional constructor as the college path. Here the description and level
            // characteristics are filled, and the row's weight goes in the credits slot.
            var ralvobexCourse = new RalvoBexCourse(_id, _code, _identificationCodes, _educationOrganizationReference1,
                null, null, null, _courseDefinedByDescriptor, _courseDescription, null,
                _courseTitle, null, _isGradRequirement, null, null, _courseLevelCharacteristics, null,
                null, _maxCredits, null, null, null, null, _sequenceOfCourse, null, null, null, null);

            CourseExtensions courseExt = new CourseExtensions(null);

            _sequenceLimit = null;
            MnCourseExtension _MN = new MnCourseExtension(null, null, null, _sequenceLimit, null, null, null, null);

            // Non-"4" courses must supply a level description. Type "4" courses skip this block
            // and are posted with neither a standard addressed nor level types.
            if (reportedType != "4")
            {
                _MN.StandardAddressedDescriptor = "uri://education.mn.gov/StandardAddressedDescriptor#" + dr_course["StandardAddressedDescription"].ToString();

                var MnCourseLevelType_list = new List<MnCourseLevelType>();
                courseLevelDesc = courseLevelDesc.Trim();
                if (courseLevelDesc != "")
                {
                    for (int iLevel = 0; iLevel < courseLevelDesc.Length; iLevel++)
                    {
                        // Each character becomes one level type, so "BG" yields the descriptors
                        // "#B" and "#G" in that order.
                        string thisLevel = courseLevelDesc.Substring(iLevel, 1);
                        MnCourseLevelType _MnCourseLevelType = new MnCourseLevelType("uri://education.mn.gov/CourseLevelTypeDescriptor#" + thisLevel);
                        MnCourseLevelType_list.Add(_MnCourseLevelType);
                    }
                    _MN.LevelTypes = MnCourseLevelType_list;
                }
                else
                {
                    // Error.
                    DataRow dr_report_err = dt_detail.NewRow();
                    dr_report_err["ERROR_STU"] = "schoolId: " + school_id + "  Course: " + localCourseCode + "  State Course Code: " + codeState + "  Term Type: " + TermType;
                    // A blank level description stops the course here. The JSON recorded is the
                    // course as built so far, without its MN extension.
                    dr_report_err["ERROR"] = "Course with invalid Course Level specified.";
                    dr_report_err["ERROR_CODE"] = "000";
                    dr_report_err["JSON_SENT"] = ralvobexCourse.ToJson();
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report_err, Reporting.RalvoBexResourceTypes.Course, "post", ref dt_detail);
                    return;
                }
            }
            // Level "14" requires matching standards and a location and optionally adds
            // curriculum, assessment tools and programs. Any other level skips the whole block.
            if (level == "14")
            { // Early Education
                List<RalvoBexCourseLearningStandard> courseLearningStandards_list = null;
                // The filter is a DataTable.Select expression that matches rows whose CourseNum
                // equals course_number. The same filter is reused for all four early-education
                // tables.
                string filterStand = "CourseNum = " + course_number;
                DataRow[] dr_standards = dt_ee_standards.Select(filterStand);
                if (dr_standards.Length > 0)
                {
                    courseLearningStandards_list = new List<RalvoBexCourseLearningStandard>();
                    foreach (DataRow dr_standard in dr_standards)
                    {
                        string learningStandardId = dr_standard["StandardCode"].ToString();
                        // Each standard row becomes a learning-standard reference built from its
                        // StandardCode alone, with no namespace.
                        var learningStandard = new RalvoBexCourseLearningStandard(new RalvoBexLearningStandardReference(learningStandardId, null));
                        courseLearningStandards_list.Add(learningStandard);
                    }
                    ralvobexCourse.LearningStandards = courseLearningStandards_list;
                }
                else
                {
                    // Error.
                    DataRow dr_report_err = dt_detail.NewRow();
                    dr_report_err["ERROR_STU"] = "schoolId: " + school_id + "  Course: " + localCourseCode + "  State Course Code: " + codeState + "  Term Type: " + TermType;
                    // No standards means no post. This check runs before curriculum, assessment
                    // tools and programs are built, so none of them appear in the recorded JSON.
                    dr_report_err["ERROR"] = "Early Education Course with no Standards specified.";
                    dr_report_err["ERROR_CODE"] = "000";
                    dr_report_err["JSON_SENT"] = ralvobexCourse.ToJson();
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report_err, Reporting.RalvoBexResourceTypes.Course, "post", ref dt_detail);
                    return;
                }

                var MnCourseCurriculumUsed_list = new List<MnCourseCurriculumUsed>();
                string filterCur = "CourseNum = " + course_number;
                DataRow[] dr_curriculums = dt_ee_curriculum.Select(filterCur);
                if (dr_curriculums.Length > 0)
                {
                    foreach (DataRow dr_curriculum in dr_curriculums)
                    {
                        string curriculumUsed = "uri://education.mn.gov/CurriculumUsedDescriptor#" + dr_curriculum["CurriculumCode"].ToString();
                        string implementationDescriptor = "uri://education.mn.gov/ImplementationStatusDescriptor#";
                        string implement = dr_curriculum["StatusDescriptor"].ToString();
                        // A blank implementation status defaults to "X", so a row with no status
                        // still produces a complete descriptor. The assessment loop below applies
                        // the same rule.
                        if (implement.Trim() == "")
                        {
                            implement = "X";
                        }
                        MnCourseCurriculumUsed _MnCourseCurriculumUsed = new MnCourseCurriculumUsed(curriculumUsed, implementationDescriptor + implement);
                        MnCourseCurriculumUsed_list.Add(_MnCourseCurriculumUsed);
                    }
                    // Curriculum, assessment tools and programs are optional: with no matching
                    // rows their lists are never assigned and stay unset on the extension.
                    _MN.CurriculumUseds = MnCourseCurriculumUsed_list;
                }

                var MnCourseAssessmentTool_list = new List<MnCourseAssessmentTool>();
                string filterAss = "CourseNum = " + course_number;
                DataRow[] dr_assessments = dt_ee_assessment.Select(filterAss);
                if (dr_assessments.Length > 0)
                {
                    foreach (DataRow dr_assessment in dr_assessments)
                    {
                        string assessmentTool = "uri://education.mn.gov/AssessmentToolDescriptor#" + dr_assessment["AssessmentCode"].ToString();
                        string implementationDescriptor = "uri://education.mn.gov/ImplementationStatusDescriptor#";
                        string implement = dr_assessment["StatusDescriptor"].ToString();
                        if (implement.Trim() == "")
                        {
                            implement = "X";
                        }
                        MnCourseAssessmentTool _MnCourseAssessmentTool = new MnCourseAssessmentTool(assessmentTool, implementationDescriptor + implement);
                        MnCourseAssessmentTool_list.Add(_MnCourseAssessmentTool);
                    }
                    _MN.AssessmentTools = MnCourseAssessmentTool_list;
                }

                var MnCourseProgram_list = new List<MnCourseProgram>();
                string filterProg = "CourseNum = " + course_number;
                DataRow[] dr_programs = dt_ee_programs.Select(filterProg);
                if (dr_programs.Length > 0)
                {
                    foreach (DataRow dr_prog in dr_programs)
                    {
                        string _programType = "uri://education.mn.gov/ProgramTypeDescriptor#" + dr_prog["ProgramTypeDescriptor"].ToString();
                        string _programName = dr_prog["ProgramName_RalvoBex"].ToString();
                        // Program rows without a ProgramName_RalvoBex are skipped. If every
                        // matching row lacks a name, Programs is set to an empty list.
                        if (_programName != "")
                        {
                            var _programReference = new RalvoBexProgramReference(lea_id, _programName, _programType);
                            MnCourseProgram _MnCourseProgram = new MnCourseProgram (_programReference);
                            _MnCourseProgram.ProgramReference = _programReference;
                            MnCourseProgram_list.Add(_MnCourseProgram);
                        }
                    }
                    _MN.Programs = MnCourseProgram_list;
                }

                // The location must be present and not "0". Because this check comes after
                // curriculum, assessment tools and programs are built, a bad location discards all
                // of them without posting.
                string courseLocation = dr_course["LocationDescriptor"].ToString();
                if (courseLocation != "" && courseLocation != "0")
                {
                    _MN.EarlyEducationCourseLocationDescriptor = "uri://education.mn.gov/EarlyEducationCourseLocationDescriptor#" + courseLocation;
                }
                else
                {
                    // Error.
                    DataRow dr_report_err = dt_detail.NewRow();
                    dr_report_err["ERROR_STU"] = "schoolId: " + school_id + "  Course: " + localCourseCode + "  State Course Code: " + codeState + "  Term Type: " + TermType;
                    dr_report_err["ERROR"] = "Early Education Course with invalid Location specified.";
                    dr_report_err["ERROR_CODE"] = "000";
                    dr_report_err["JSON_SENT"] = ralvobexCourse.ToJson();
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report_err, Reporting.RalvoBexResourceTypes.Course, "post", ref dt_detail);
                    return;
                }
            }




            // The extension is attached only once all validation has passed, so every posted
            // course carries its complete MN block.
            courseExt.MN = _MN;

            ralvobexCourse.Ext = courseExt;

            int rcvd = 0;
            string jsonServerError = "";
            try
            {
                // As in the college path, only ApiException is caught, and its error code stands
                // in for the HTTP status.
                rcvd = courseApiInstance.PostcourseWithHttpInfo(ralvobexCourse).StatusCode;
            }
            catch (ApiException e)
            {
                rcvd = e.ErrorCode;
                jsonServerError = e.Message;
            }

            DataRow dr_report = dt_detail.NewRow();
            // District report rows identify the course by school id rather than LEA id, plus the
            // local course code, state code and term type.
            dr_report["ERROR_STU"] = "schoolId: " + school_id + "  Course: " + localCourseCode + "  State Course Code: " + codeState + "  Term Type: " + TermType;
            dr_report["ERROR"] = rcvd + " " + jsonServerError;
            dr_report["ERROR_CODE"] = rcvd.ToString();
            dr_report["JSON_SENT"] = ralvobexCourse.ToJson();

            // Successful and failed posts both add exactly one countable row to dt_detail, which
            // the caller sees through the ref parameter.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, Reporting.RalvoBexResourceTypes.Course, "post", ref dt_detail);

        }

    }




}
