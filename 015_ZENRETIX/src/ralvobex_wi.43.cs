/*
 * Posts a student's special education program eligibility associations from the local
 * SpecialEdHistory table to a RalvoBex API, in two forms: one built on the DormeRel.Sdk resource
 * types and one on the DormeRel.Sdk.v6 types. Each method first reads the integrations table to
 * decide whether special education posting is enabled. It then queries the student's eligibility
 * rows for the fall year taken from yearXXYY, checks the consent and eligibility dates, builds
 * descriptor strings in the year's namespace, and posts one resource per row. API results,
 * validation errors and the disabled notice are built as rows of dt_detail and handed to the
 * IxteZa reporting helper together with dt_detail, so callers can pass the same dt_detail for many
 * students.
 */
using System.Data;
using BririVio;
using MySql.Data.MySqlClient;
using System;
using Telerik.Web.UI;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Models.Resources;
using Ionic.Zip;

using System.Linq;
using IxteZa;

public partial class ralvobex_wi : ralvobex_zenretix
{


    /// <summary>
    /// Sends each SSEPEA history row of one student for the fall year in yearXXYY. stateId becomes
    /// the student reference, stuRefNum selects the rows, and dt_AllDescriptors and dt_detail are
    /// passed on by ref to the descriptor lookup and the reporting helper. Nothing is returned;
    /// results exist only as report rows.
    /// </summary>
    public static void SendOneStudentSpecialEducationProgramEligibilityAssociation
        (MySqlConnection myConnection,
        string stateId,
        string stuRefNum,
        string DbBuildingNumber,
        ref DataTable dt_AllDescriptors,
        string yearXXYY,
        Configuration clientConfigV7,
        ref DataTable dt_detail)
    {
        // Year-specific table names come from the shared helper, while the demographic and history
        // tables have fixed names, so history rows are narrowed to the year by YearAsOfFall in the
        // query rather than by table.
        string studentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string demographicTable = "StuContactRefOther";
        string SpecialEdHistoryTable = "SpecialEdHistory";
        string integrationTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);

        // Reads only enabled rows of the one vendor; the first returned row decides the special
        // education switch below.
        DataTable dtIntegrations = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, ApiUrl FROM " + integrationTable + " WHERE IsEnabled=1 AND VendorID=" + 5.ToString() + ";", myConnection);

        // yearXXYY holds two two-digit years, start then end. For "2526" this gives 2025, keeping
        // the older descriptors; for "2627" it gives 2026, which switches to the newer ones.
        Int16 schoolYearStartXX = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        string descriptorValuePre2025 = "uri://dpi.wi.gov/", descriptorValuePost2024 = "uri://ralvobex.org/";
        // From fall 2026 on, descriptors use the ralvobex.org namespace and long code values. Earlier
        // years use dpi.wi.gov with short codes. The same 2026 cut-off is repeated in the program
        // type and evaluation type choices below, so all of them must change together.
        string descriptorValue = ((schoolYearStartXX >= 2026) ? descriptorValuePost2024 : descriptorValuePre2025);

        // With no matching enabled integration row, posting stays on; it is turned off only by an
        // enabled row whose IsSpecialEdEnabled converts to false. A DBNull in that column would
        // make Convert.ToBoolean throw.
        bool isSpecialEdEnabled = true;
        if (dtIntegrations.Rows.Count > 0)
            isSpecialEdEnabled = Convert.ToBoolean(dtIntegrations.Rows[0]["IsSpecialEdEnabled"]);
        if (isSpecialEdEnabled)
        {
            GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);
            string districtCode = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);

            long stuRefNumValue;
            // If stuRefNum is not a whole number, TryParse leaves 0, so the query then filters on
            // StuRefNum=0 instead of failing.
            long.TryParse(stuRefNum, out stuRefNumValue);

            DataTable dtStudents;
            // Joins history to the year's student table and to StuContactRefOther. It keeps only
            // SSEPEA records of this fall year, students not in grade 98 and students with a
            // non-empty StateId, so a student missing from either joined table yields no rows and
            // nothing is reported. Dates come back as month/day/year text without leading zeros,
            // such as "9/5/2025", and a NULL date becomes an empty string after ToString, which
            // the checks below rely on.
            dtStudents = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("Select s.StuRefNum " +
               ", s.IsMember" +
               ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate" +
               ", s.BuildingNumber" +
               ", s.DbBuildingNumber" +
               ", s.Grade" +
               ", s.LastName" +
               ", s.FirstName" +
               ", IFNULL(s.MiddleName, '') AS MiddleName" +
               ", IFNULL(s.SuffixName, '') AS SuffixName" +
               ", s.StudentID AS LocalId " +
               ", h.AutoSequenceID " +
               ", h.SpecialEdStatus " +
               ", Date_Format(h.ConsentToEvaluationReceivedDate, '%c/%e/%Y') AS ConsentToEvaluationReceivedDate " +
               ", Date_Format(h.EligibilityDeterminationDate, '%c/%e/%Y') AS EligibilityDeterminationDate " +
               ", h.EvaluationCompleteIndicator " +
               ", h.EvaluationDelayReasonDescriptor " +
               ", h.EvaluationLateReason " +
               ", h.IdeaIndicator " +
               ", scro.StateId " +
               "FROM " + SpecialEdHistoryTable + " h " +
               " JOIN " + studentTable + " s " +
               " ON s.StuRefNum = h.StuRefNum " +
               " JOIN " + demographicTable + " scro" +
                " ON s.StuRefNum = scro.StuRefNum" +
               " WHERE h.StuRefNum=" + stuRefNumValue.ToString() + " AND h.RecordType = 'SSEPEA' " +
                " AND h.YearAsOfFall = " + schoolYearStartXX.ToString() + " AND s.Grade!=98 " +
                " AND scro.StateId <> ''" +
                " ;", myConnection);

            Int16 schoolYearEndXX = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

            // One API client is created per call and reused for every row.
            StudentSpecialEducationProgramEligibilityAssociationsApi studentSpecialEducationProgramEligibilityAssociationsApi7 = new StudentSpecialEducationProgramEligibilityAssociationsApi(clientConfigV7);

            if (dtStudents.Rows.Count > 0)
            {
                // Each history row becomes its own POST and its own report row.
                for (int i = 0; i < dtStudents.Rows.Count; i++)
                {
                    string lastname = dtStudents.Rows[i]["LastName"].ToString();
                    string firstname = dtStudents.Rows[i]["FirstName"].ToString();

                    // The school id is looked up from the row's BuildingNumber on every row, not
                    // from the DbBuildingNumber argument.
                    RalvoBexEducationOrganizationReference ralvoBexEducationOrganizationReference = new RalvoBexEducationOrganizationReference(
                        GalmeNia.Common_thread_safe.GetSchoolId(dtStudents.Rows[i]["BuildingNumber"].ToString(), myConnection, yearXXYY)
                      , null
                    );

                    // The student reference uses the stateId argument, not the StateId column the
                    // query returns.
                    RalvoBexStudentReference ralvoBexStudentReference = new RalvoBexStudentReference(
                         stateId,
                        null
                    );
                    // The program type code given to the descriptor lookup follows the same 2026
                    // cut-off: "SPED" for fall 2025 and earlier, "Special Education" from fall
                    // 2026.
                    RalvoBexProgramReference ralvoBexProgramReference = new RalvoBexProgramReference(
                        48856,
                        "Special Education",
                        GetDescriptorURLandValue("ProgramTypeDescriptor", (schoolYearStartXX < 2026) ? "SPED" : "Special Education", DateTime.Now, ref dt_AllDescriptors, ref dt_detail),

                        null
                    );

                    string ConsentToEvaluationReceivedDate = dtStudents.Rows[i]["ConsentToEvaluationReceivedDate"].ToString();
                    string EligibilityDeterminationDate = dtStudents.Rows[i]["EligibilityDeterminationDate"].ToString();
                    // Convert.ToBoolean throws on DBNull, so the two indicator columns must not be
                    // NULL for a row to get this far.
                    bool EvaluationCompleteIndicator = Convert.ToBoolean(dtStudents.Rows[i]["EvaluationCompleteIndicator"]);
                    string EvaluationDelayReasonDescriptor = dtStudents.Rows[i]["EvaluationDelayReasonDescriptor"].ToString();
                    string EvaluationLateReason = dtStudents.Rows[i]["EvaluationLateReason"].ToString();
                    bool IdeaIndicator = Convert.ToBoolean(dtStudents.Rows[i]["IdeaIndicator"]);

                    // An empty date leaves the value at DateTime.MinValue; DateTime.Parse reads
                    // non-empty text with the current culture.
                    DateTime dt_eligibilityDeterminationDate = new DateTime();
                    if (EligibilityDeterminationDate != "")
                        dt_eligibilityDeterminationDate = DateTime.Parse(EligibilityDeterminationDate);

                    DateTime dt_consentToEvaluationReceivedDate = new DateTime();
                    if (ConsentToEvaluationReceivedDate != "")
                        dt_consentToEvaluationReceivedDate = DateTime.Parse(ConsentToEvaluationReceivedDate);

                    // Groups as (gap of zero or more whole days and eligibility not after now) or
                    // no eligibility date. Example: consent 9/5/2025 and eligibility 10/20/2025
                    // give 45 days and pass; eligibility 9/1/2025 gives -4 and goes to the error
                    // below; a same-day pair gives 0 and passes. A missing consent with a past
                    // eligibility date also passes here, because MinValue makes the gap large, and
                    // the consent check next catches it.
                    if (((TimeSpan)(dt_eligibilityDeterminationDate - dt_consentToEvaluationReceivedDate)).Days >= 0 && dt_eligibilityDeterminationDate <= DateTime.Now || EligibilityDeterminationDate == "")
                    {
                        // Only rows with a consent date are posted; that date is the second
                        // constructor argument, ahead of the organization, program and student
                        // references.
                        if (ConsentToEvaluationReceivedDate != "")
                        {
                            var studentSpecialEducationProgramEligibilityAssociation = new RalvoBexStudentSpecialEducationProgramEligibilityAssociation(

                                Guid.Empty.ToString()
                               , dt_consentToEvaluationReceivedDate

                               , ralvoBexEducationOrganizationReference
                               , ralvoBexProgramReference
                               , ralvoBexStudentReference
                               , null
                               , null
                               , null
                               , null
                               , null
                               , schoolYearStartXX >= 2026 ? descriptorValue + "EligibilityEvaluationTypeDescriptor#Initial Evaluation" : descriptorValue + "EligibilityEvaluationTypeDescriptor#I"
                               , EvaluationCompleteIndicator
                               , null
                               , null
                               , null
                               , IdeaIndicator
                               , schoolYearStartXX >= 2026 ? descriptorValue + "IDEAPartDescriptor#IDEA Part B" : descriptorValue + "IDEAPartDescriptor#B"
                               , null
                               , null
                               , null
                               , null
                               , null
                           );
                            // Optional fields are assigned only when the stored text is non-empty.
                            // The delay reason column holds just the code value, which is appended
                            // to the year's namespace and "EvaluationDelayReasonDescriptor#".
                            if (EligibilityDeterminationDate != "")
                                studentSpecialEducationProgramEligibilityAssociation.EligibilityDeterminationDate = dt_eligibilityDeterminationDate;
                            if (EvaluationDelayReasonDescriptor != "")
                                studentSpecialEducationProgramEligibilityAssociation.EvaluationDelayReasonDescriptor = descriptorValue + "EvaluationDelayReasonDescriptor#" + EvaluationDelayReasonDescriptor;
                            if (EvaluationLateReason != "")
                                studentSpecialEducationProgramEligibilityAssociation.EvaluationLateReason = EvaluationLateReason;
                            // On success errorCode is the HTTP status of the response and
                            // errorMessage stays empty. Only ApiException is caught, so any other
                            // exception leaves the method and this row gets no report.
                            int errorCode = 0;
                            string errorMessage = "";
                            try
                            {


                                errorCode = studentSpecialEducationProgramEligibilityAssociationsApi7.PostStudentSpecialEducationProgramEligibilityAssociationWithHttpInfo(studentSpecialEducationProgramEligibilityAssociation).StatusCode;
                            }
                            catch (ApiException e)
                            {
                                errorCode = e.ErrorCode;
                                errorMessage = e.Message;
                            }
                            // The report row names the student with the consent date text and
                            // stores the status, the message and the JSON of the resource as
                            // built, so a failed post can be compared with what was sent.
                            System.Data.DataRow drDetail2 = dt_detail.NewRow();
                            drDetail2["ERROR_STU"] = "Student: " + lastname + ", " + firstname + "   " + ConsentToEvaluationReceivedDate;
                            drDetail2["ERROR"] = errorCode.ToString() + " " + errorMessage;
                            drDetail2["ERROR_CODE"] = errorCode.ToString();
                            drDetail2["JSON_SENT"] = studentSpecialEducationProgramEligibilityAssociation.ToJson();
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drDetail2, IxteZa.Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramEligibilityAssociation, IxteZa.Reporting.RalvoBexOperations.Post, ref dt_detail);
                        }
                        else
                        {
                            // This report row carries only the error text, with no student name,
                            // code or JSON.
                            System.Data.DataRow drDetail2 = dt_detail.NewRow();
                            drDetail2["ERROR"] = "Consent date must be provided.";
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drDetail2, IxteZa.Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramEligibilityAssociation, IxteZa.Reporting.RalvoBexOperations.Post, ref dt_detail);
                        }
                    }
                    else
                    {
                        // Reached when the eligibility date is before the consent date or later
                        // than now.
                        if (EligibilityDeterminationDate != "")
                        {
                            System.Data.DataRow drDetail2 = dt_detail.NewRow();
                            drDetail2["ERROR"] = "Eligibility date must be on or after consent date and eligibility date cannot be a future date.";
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drDetail2, IxteZa.Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramEligibilityAssociation, IxteZa.Reporting.RalvoBexOperations.Post, ref dt_detail);
                        }
                    }



                }
            }
        }
        else
        {
            // Scans the rows already in dt_detail for the disabled notice, so that across many
            // calls sharing dt_detail it is reported once. Any earlier row whose ERROR text
            // contains the phrase suppresses it, including rows written by the v6 method.
            bool shouldAddRow = true;

            for (int i = 0; i < dt_detail.Rows.Count; i++)
            {
                if (dt_detail.Rows[i]["ERROR"].ToString().Contains("Posting of Special Education resources is disabled"))
                {
                    shouldAddRow = false;
                }
            }
            if (shouldAddRow)
            {
                System.Data.DataRow drDetail = dt_detail.NewRow();
                drDetail["ERROR"] = "Posting of Special Education resources is disabled.  To enable, select File-Administrator Options and click the RalvoBex Settings link.";
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drDetail, IxteZa.Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramEligibilityAssociation, IxteZa.Reporting.RalvoBexOperations.Post, ref dt_detail);
            }



        }
    }

    /// <summary>
    /// Same flow as the method above, but the API client, references and resource come from the
    /// DormeRel.Sdk.v6 types. The v6 resource constructor takes fewer null arguments, so argument
    /// positions differ between the two calls and must be checked against each model separately
    /// when fields are added.
    /// </summary>
    public static void SendOneStudentSpecialEducationProgramEligibilityAssociation_v6
       (MySqlConnection myConnection,
       string stateId,
       string stuRefNum,
       string DbBuildingNumber,
       ref DataTable dt_AllDescriptors,
       string yearXXYY,
       Configuration clientConfigV7,
       ref DataTable dt_detail)
    {
        string studentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string demographicTable = "StuContactRefOther";
        string SpecialEdHistoryTable = "SpecialEdHistory";
        string integrationTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);

        // Same integration lookup as the first method; the first enabled row of the vendor decides
        // the switch.
        DataTable dtIntegrations = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, ApiUrl FROM " + integrationTable + " WHERE IsEnabled=1 AND VendorID=" + 5.ToString() + ";", myConnection);

        Int16 schoolYearStartXX = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        string descriptorValuePre2025 = "uri://dpi.wi.gov/", descriptorValuePost2024 = "uri://ralvobex.org/";
        // Same 2026 cut-off as the first method: ralvobex.org with long code values from fall
        // 2026, dpi.wi.gov with short codes before. Keep both methods and their program type and
        // evaluation type choices in step.
        string descriptorValue = ((schoolYearStartXX >= 2026) ? descriptorValuePost2024 : descriptorValuePre2025);

        // Posting stays on unless an enabled integration row sets IsSpecialEdEnabled to false.
        bool isSpecialEdEnabled = true;
        if (dtIntegrations.Rows.Count > 0)
            isSpecialEdEnabled = Convert.ToBoolean(dtIntegrations.Rows[0]["IsSpecialEdEnabled"]);
        if (isSpecialEdEnabled)
        {
            GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);
            string districtCode = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);

            long stuRefNumValue;
            long.TryParse(stuRefNum, out stuRefNumValue);

            DataTable dtStudents;
            // Same query and filters as the first method, so both versions send the same set of
            // rows for a given student and year.
            dtStudents = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("Select s.StuRefNum " +
               ", s.IsMember" +
               ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate" +
               ", s.BuildingNumber" +
               ", s.DbBuildingNumber" +
               ", s.Grade" +
               ", s.LastName" +
               ", s.FirstName" +
               ", IFNULL(s.MiddleName, '') AS MiddleName" +
               ", IFNULL(s.SuffixName, '') AS SuffixName" +
               ", s.StudentID AS LocalId " +
               ", h.AutoSequenceID " +
               ", h.SpecialEdStatus " +
               ", Date_Format(h.ConsentToEvaluationReceivedDate, '%c/%e/%Y') AS ConsentToEvaluationReceivedDate " +
               ", Date_Format(h.EligibilityDeterminationDate, '%c/%e/%Y') AS EligibilityDeterminationDate " +
               ", h.EvaluationCompleteIndicator " +
               ", h.EvaluationDelayReasonDescriptor " +
               ", h.EvaluationLateReason " +
               ", h.IdeaIndicator " +
               ", scro.StateId " +
               "FROM " + SpecialEdHistoryTable + " h " +
               " JOIN " + studentTable + " s " +
               " ON s.StuRefNum = h.StuRefNum " +
               " JOIN " + demographicTable + " scro" +
                " ON s.StuRefNum = scro.StuRefNum" +
               " WHERE h.StuRefNum=" + stuRefNumValue.ToString() + " AND h.RecordType = 'SSEPEA' " +
                " AND h.YearAsOfFall = " + schoolYearStartXX.ToString() + " AND s.Grade!=98 " +
                " AND scro.StateId <> ''" +
                " ;", myConnection);

            Int16 schoolYearEndXX = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

            // The v6 client is built from the same configuration object passed in, once per call.
            DormeRel.Sdk.v6.Api.Resources.StudentSpecialEducationProgramEligibilityAssociationsApi studentSpecialEducationProgramEligibilityAssociationsApi7 = new DormeRel.Sdk.v6.Api.Resources.StudentSpecialEducationProgramEligibilityAssociationsApi(clientConfigV7);

            if (dtStudents.Rows.Count > 0)
            {
                for (int i = 0; i < dtStudents.Rows.Count; i++)
                {
                    string lastname = dtStudents.Rows[i]["LastName"].ToString();
                    string firstname = dtStudents.Rows[i]["FirstName"].ToString();

                    // School id again comes from each row's BuildingNumber.
                    DormeRel.Sdk.v6.Models.Resources.RalvoBexEducationOrganizationReference ralvoBexEducationOrganizationReference = new DormeRel.Sdk.v6.Models.Resources.RalvoBexEducationOrganizationReference(
                        GalmeNia.Common_thread_safe.GetSchoolId(dtStudents.Rows[i]["BuildingNumber"].ToString(), myConnection, yearXXYY)
                      , null
                    );

                    DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentReference ralvoBexStudentReference = new DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentReference(
                         stateId,
                        null
                    );
                    // Same program type code rule: "SPED" before fall 2026, "Special Education"
                    // from then on.
                    DormeRel.Sdk.v6.Models.Resources.RalvoBexProgramReference ralvoBexProgramReference = new DormeRel.Sdk.v6.Models.Resources.RalvoBexProgramReference(
                        48856,
                        "Special Education",
                        GetDescriptorURLandValue("ProgramTypeDescriptor", (schoolYearStartXX < 2026) ? "SPED" : "Special Education", DateTime.Now, ref dt_AllDescriptors, ref dt_detail),

                        null
                    );

                    string ConsentToEvaluationReceivedDate = dtStudents.Rows[i]["ConsentToEvaluationReceivedDate"].ToString();
                    string EligibilityDeterminationDate = dtStudents.Rows[i]["EligibilityDeterminationDate"].ToString();
                    // A DBNull in either indicator column makes Convert.ToBoolean throw here as
                    // well.
                    bool EvaluationCompleteIndicator = Convert.ToBoolean(dtStudents.Rows[i]["EvaluationCompleteIndicator"]);
                    string EvaluationDelayReasonDescriptor = dtStudents.Rows[i]["EvaluationDelayReasonDescriptor"].ToString();
                    string EvaluationLateReason = dtStudents.Rows[i]["EvaluationLateReason"].ToString();
                    bool IdeaIndicator = Convert.ToBoolean(dtStudents.Rows[i]["IdeaIndicator"]);

                    DateTime dt_eligibilityDeterminationDate = new DateTime();
                    if (EligibilityDeterminationDate != "")
                        dt_eligibilityDeterminationDate = DateTime.Parse(EligibilityDeterminationDate);

                    DateTime dt_consentToEvaluationReceivedDate = new DateTime();
                    if (ConsentToEvaluationReceivedDate != "")
                        dt_consentToEvaluationReceivedDate = DateTime.Parse(ConsentToEvaluationReceivedDate);

                    // Same date rule as the first method. Consent 9/5/2025 with eligibility
                    // 9/5/2025 gives 0 days and passes; eligibility 9/4/2025 gives -1 and is
                    // reported; a blank eligibility date skips the check.
                    if (((TimeSpan)(dt_eligibilityDeterminationDate - dt_consentToEvaluationReceivedDate)).Days >= 0 && dt_eligibilityDeterminationDate <= DateTime.Now || EligibilityDeterminationDate == "")
                    {
                        if (ConsentToEvaluationReceivedDate != "")
                        {
                            // Descriptor strings and the empty Guid id are built as in the first
                            // method; here three nulls come before the evaluation type instead of
                            // five, and three trail the IDEA part instead of five.
                            var studentSpecialEducationProgramEligibilityAssociation = new DormeRel.Sdk.v6.Models.Resources.RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation(

                                Guid.Empty.ToString()
                               , dt_consentToEvaluationReceivedDate

                               , ralvoBexEducationOrganizationReference
                               , ralvoBexProgramReference
                               , ralvoBexStudentReference
                               , null
                               , null
                               , null
                               , schoolYearStartXX >= 2026 ? descriptorValue + "EligibilityEvaluationTypeDescriptor#Initial Evaluation" : descriptorValue + "EligibilityEvaluationTypeDescriptor#I"
                               , EvaluationCompleteIndicator
                               , null
                               , null
                               , null
                               , IdeaIndicator
                               , schoolYearStartXX >= 2026 ? descriptorValue + "IDEAPartDescriptor#IDEA Part B" : descriptorValue + "IDEAPartDescriptor#B"
                               , null
                               , null
                               , null
                           );
                            // Optional fields are set only when non-empty, with the delay reason
                            // code prefixed by the year's namespace.
                            if (EligibilityDeterminationDate != "")
                                studentSpecialEducationProgramEligibilityAssociation.EligibilityDeterminationDate = dt_eligibilityDeterminationDate;
                            if (EvaluationDelayReasonDescriptor != "")
                                studentSpecialEducationProgramEligibilityAssociation.EvaluationDelayReasonDescriptor = descriptorValue + "EvaluationDelayReasonDescriptor#" + EvaluationDelayReasonDescriptor;
                            if (EvaluationLateReason != "")
                                studentSpecialEducationProgramEligibilityAssociation.EvaluationLateReason = EvaluationLateReason;
                            int errorCode = 0;
                            string errorMessage = "";
                            try
                            {
                                // HTTP status on success; on ApiException, its code and message go
                                // into the report.
                                errorCode = studentSpecialEducationProgramEligibilityAssociationsApi7.PostStudentSpecialEducationProgramEligibilityAssociationWithHttpInfo(studentSpecialEducationProgramEligibilityAssociation).StatusCode;
                            }
                            catch (ApiException e)
                            {
                                errorCode = e.ErrorCode;
                                errorMessage = e.Message;
                            }
                            // Report row layout matches the first method, so reports from both
                            // versions read the same way.
                            System.Data.DataRow drDetail2 = dt_detail.NewRow();
                            drDetail2["ERROR_STU"] = "Student: " + lastname + ", " + firstname + "   " + ConsentToEvaluationReceivedDate;
                            drDetail2["ERROR"] = errorCode.ToString() + " " + errorMessage;
                            drDetail2["ERROR_CODE"] = errorCode.ToString();
                            drDetail2["JSON_SENT"] = studentSpecialEducationProgramEligibilityAssociation.ToJson();
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drDetail2, IxteZa.Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramEligibilityAssociation, IxteZa.Reporting.RalvoBexOperations.Post, ref dt_detail);
                        }
                        else
                        {
                            System.Data.DataRow drDetail2 = dt_detail.NewRow();
                            drDetail2["ERROR"] = "Consent date must be provided.";
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drDetail2, IxteZa.Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramEligibilityAssociation, IxteZa.Reporting.RalvoBexOperations.Post, ref dt_detail);
                        }
                    }
                    else
                    {
                        // Reached when the eligibility date is before consent or later than now.
                        if (EligibilityDeterminationDate != "")
                        {
                            System.Data.DataRow drDetail2 = dt_detail.NewRow();
                            drDetail2["ERROR"] = "Eligibility date must be on or after consent date and eligibility date cannot be a future date.";
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drDetail2, IxteZa.Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramEligibilityAssociation, IxteZa.Reporting.RalvoBexOperations.Post, ref dt_detail);
                        }
                    }



                }
            }
        }
        else
        {
            // Same one-time disabled notice as the first method, checked against every row already
            // in dt_detail.
            bool shouldAddRow = true;

            for (int i = 0; i < dt_detail.Rows.Count; i++)
            {
                if (dt_detail.Rows[i]["ERROR"].ToString().Contains("Posting of Special Education resources is disabled"))
                {
                    shouldAddRow = false;
                }
            }
            if (shouldAddRow)
            {
                System.Data.DataRow drDetail = dt_detail.NewRow();
                drDetail["ERROR"] = "Posting of Special Education resources is disabled.  To enable, select File-Administrator Options and click the RalvoBex Settings link.";
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drDetail, IxteZa.Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramEligibilityAssociation, IxteZa.Reporting.RalvoBexOperations.Post, ref dt_detail);
            }



        }
    }
}
