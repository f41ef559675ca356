/*
 * Collects a sync run's log rows in DataTables, condenses them into a summary, and outputs them as
 * PDF, database rows or a JSON export. Callers append rows through the add* helpers, which stamp
 * ERROR_CODE, RESOURCE_TYPE, API_ACTION and a UTC TIMESTAMP. ProcessDetailTableForReporting then
 * flags errors, counts each resource type's GET, send and DELETE rows, and builds an HTML summary
 * plus a PDF-ready copy. It sorts both detail tables and appends the detail copy and then the
 * summary copy to a DataSet. PrintSummaryPDF or PrintDetailPDF read those two tables as Tables[0]
 * and Tables[1], draw them and any further Count/Value tables with iTextSharp, and stream the file
 * to the current HTTP response. SaveDetailsToDB writes detail rows to MySQL in batched inserts,
 * and CreateDetailJSONFile cuts tables down to JSON_SENT for a session-driven export.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Web.SessionState;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using MySql.Data.MySqlClient;

using iTextSharp.text.pdf;
using iTextSharp.text;
using System.Xml.Serialization;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Data.SqlClient;

using Encoding = System.Text.Encoding;

namespace IxteZa
{
    public class Reporting
    {
        /// <summary>
        /// The SortOrder text stored for the integration is parsed into this enum by member name,
        /// so the database text must match a member exactly. Each member chooses one DefaultView
        /// sort that is applied to both detail tables. TIMESTAMP is also used when no row is found
        /// or the column is null.
        /// </summary>
        public enum RalvoBexReportSort { TIMESTAMP, RESOURCE_TYPE, RESOURCE_TYPE_API_ACTION_TIMESTAMP, METHOD, ERROR_STU_TIMESTAMP };

        /// <summary>
        /// Member names are written as text into RESOURCE_TYPE by the descriptor overload of
        /// AddCountableRowToRalvoBexReportWithDefaults. A name only gets summary counts when the same
        /// name also exists in RalvoBexResourceTypes, as Descriptors does. The trailing numbers are
        /// 1-based positions.
        /// </summary>
        public enum RalvoBexDescriptors
        {
            AbsenceEventCategory, // 01
            AcademicHonorCategory, // 02
            AcademicSubject, // 03
            Accommodation, // 04
            AccountClassification, // 05
            AccountType, // 06
            AchievementCategory, // 07
            AdditionalCreditType, // 08
            AddressType, // 09
            AdministrationEnvironment, // 10
            AdministrativeFundingControl, // 11
            AlternativeStatus, // 12
            AncestryEthnicOrigin, // 13
            AssessmentCategory, // 14
            AssessmentCharacteristic, // 15
            AssessmentFormat, // 16
            AssessmentIdentificationSystem, // 17
            AssessmentItemCategory, // 18
            AssessmentItemResult, // 19
            AssessmentPeriod, // 20
            AssessmentReportingMethod, // 21
            AssessmentStatus, // 22
            AssessmentTier, // 23
            AssessmentTool, // 24
            AttemptStatus, // 25
            AttendanceEventCategory, // 26
            BarrierToInternetAccessInResidence, // 27
            Behavior, // 28
            CalendarEvent, // 29
            CalendarType, // 30
            CareerCluster, // 31
            CareerPathway, // 32
            CertificatedProgramStatus, // 33
            CharterApprovalAgencyType, // 34
            CharterStatus, // 35
            CitizenshipStatus, // 36
            ClassPeriodType, // 37
            ClassroomPosition, // 38
            ClassroomVolunteer, // 39
            CohortScope, // 40
            CohortType, // 41
            CohortYearType, // 42
            CompetencyLevel, // 43
            ContactType, // 44
            ContentClass, // 45
            ContinuationOfServicesReason, // 46
            CostRate, // 47
            CountDateName, // 48
            CountDateReceivingService, // 49
            Country, // 50
            CourseAttemptResult, // 51
            CourseDefinedBy, // 52
            CourseGPAApplicability, // 53
            CourseIdentificationSystem, // 54
            CourseLevelCharacteristic, // 55
            CourseLevelType, // 56
            CourseRepeatCode, // 57
            CredentialField, // 58
            CredentialType, // 59
            CreditCategory, // 60
            CreditType, // 61
            CrisisEvent, // 62
            CrisisType, // 63
            CteProgramArea, // 64
            CteProgramService, // 65
            CurriculumUsed, // 66
            DeliveryMethod, // 67
            Diagnosis, // 68
            DiplomaLevel, // 69
            DiplomaType, // 70
            Disability, // 71
            DisabilityDesignation, // 72
            DisabilityDeterminationSourceType, // 73
            Discipline, // 74
            DisciplineActionLengthDifferenceReason, // 75
            DisciplineIncidentParticipationCode, // 76
            Descriptors, // 77
            DistrictType, // 78
            DualCredit,// 79
            EarlyChildhoodScreener, // 80
            EarlyChildhoodScreeningExitStatus, // 81
            EarlyEducationCourseLocation, // 82
            EarlyLearningSetting, // 83
            RalvoBexSubmissionAccess, // 84
            EducationOrganizationCategory, // 85
            EducationOrganizationIdentificationSystem, // 86
            EducationPlan, // 87
            EducationalEnvironment, // 88
            ElectronicMailType, // 89
            EligibilityEvaluationType, // 90
            EmploymentStatus, // 91
            EnrollmentType, // 92
            EntryGradeLevelReason, // 93
            EntryType, // 94
            EvaluationDelayReason, // 95
            EventCircumstance, // 96
            ExitWithdrawType, // 97
            FinancialCollection, // 98
            FundingSource, // 99
            GenderIdentity, // 100
            GeneralEnrollment, // 101
            GiftedTalentedParticipation, // 102
            GradeLevel, // 103
            GradePointAverageType, // 104
            GradeType, // 105
            GradebookEntryType, // 106
            GradingPeriod, // 107
            GraduationPlanType, // 108
            GunFreeSchoolsActReportingStatus, // 109
            HomelessPrimaryNighttimeResidence, // 110
            HomelessProgramService, // 111
            IacCode, // 112
            IdeaPart, // 113
            IdentificationDocumentUse, // 114
            ImmigrantIndicator, // 115
            ImplementationStatus, // 116
            IncidentLocation, // 117
            Indicator, // 118
            IndicatorGroup, // 119
            IndicatorLevel, // 120
            InstitutionTelephoneNumberType, // 121
            InstructionalApproach, // 122
            InstructionalDeliveryMode, // 123
            InteractivityStyle, // 124
            InternetAccess, // 125
            InternetAccessTypeInResidence, // 126
            InternetPerformanceInResidence, // 127
            InterventionClass, // 128
            InterventionEffectivenessRating, // 129
            KindergartenSchedule, // 130
            Language, // 131
            LanguageInstructionProgramService, // 132
            LanguageUse, // 133
            LearningStandardCategory, // 134
            LearningStandardEquivalenceStrength, // 135
            LearningStandardScope, // 136
            LevelOfEducation, // 137
            LicenseStatus, // 138
            LicenseType, // 139
            LimitedEnglishProficiency, // 140
            LocalEducationAgencyCategory, // 141
            Locale, // 142
            MagnetSpecialProgramEmphasisSchool, // 143
            MediumOfInstruction, // 144
            MeetingDay, // 145
            MembershipAttendanceUnit, // 146
            MethodCreditEarned, // 147
            MigrantEducationProgramService, // 148
            ModalityTimeType, // 149
            ModalityType, // 150
            ModifiedTerm, // 151
            Monitored, // 152
            NeglectedOrDelinquentProgram, // 153
            NeglectedOrDelinquentProgramOutcome, // 154
            NeglectedOrDelinquentProgramService, // 155
            NetworkPurpose, // 156
            OldEthnicity, // 157
            OperationalStatus, // 158
            OptOutIndicators, // 159
            OtherNameType, // 160
            Participation, // 161
            ParticipationStatus, // 162
            PerformanceBaseConversion, // 163
            PerformanceLevel, // 164
            PersonalInformationVerification, // 165
            PlacementType, // 166
            PlatformType, // 167
            PopulationServed, // 168
            PositionTitle, // 169
            PostGraduateActivity, // 170
            PostGraduateActivityDetermination, // 171
            PostSecondaryEventCategory, // 172
            PostSecondaryInstitutionLevel, // 173
            PostingResult, // 174
            PrecodeType, // 175
            PreferredPronoun, // 176
            PrimaryLearningDeviceAccess, // 177
            PrimaryLearningDeviceAwayFromSchool, // 178
            PrimaryLearningDeviceProvider, // 179
            Proficiency, // 180
            ProgramAssignment, // 181
            ProgramCharacteristic, // 182
            ProgramCost, // 183
            ProgramSponsor, // 184
            ProgramType, // 185
            Progress, // 186
            ProgressLevel, // 187
            ProviderCategory, // 188
            ProviderProfitability, // 189
            ProviderStatus, // 190
            PublicationStatus, // 191
            QuestionForm, // 192
            Race, // 193
            ReasonExited, // 194
            ReasonNotTested, // 195
            RecognitionType, // 196
            Relation, // 197
            RepeatIdentifier, // 198
            ReporterDescription, // 199
            ReportingTag, // 200
            ResidencyStatus, // 201
            ResponseIndicator, // 202
            Responsibility, // 203
            RestraintCategory, // 204
            RestraintEventReason, // 205
            ResultDatatypeType, // 206
            RetestIndicator, // 207
            SchoolCategory, // 208
            SchoolChoiceImplementStatus, // 209
            SchoolClassification, // 210
            SchoolFoodServiceProgramService, // 211
            SchoolType, // 212
            SectionCharacteristic, // 213
            SectionDelivery, // 214
            SectionEnrollmentType, // 215
            Separation, // 216
            SeparationReason, // 217
            Service, // 218
            Sex, // 219
            ShippingInstruction, // 220
            SiteBasedInitiative, // 221
            SourceSystem, // 222
            SpecialEducationEvaluationStatus, // 223
            SpecialEducationProgram, // 224
            SpecialEducationProgramService, // 225
            SpecialEducationSetting, // 226
            StaffClassification, // 227
            StaffIdentificationSystem, // 228
            StaffLeaveEventCategory, // 229
            StandardAddressed, // 230
            StateAbbreviation, // 231
            StateAidCategory, // 232
            StateEndorsedRegionalCareerPathwayStatus, // 233
            StudentCharacteristic, // 234
            StudentIdentificationSystem, // 235
            StudentParticipationCode, // 236
            SurveyCategory, // 237
            SurveyLevel, // 238
            TeachingCredential, // 239
            TeachingCredentialBasis, // 240
            TechnicalSkillsAssessment, // 241
            TelephoneNumberType, // 242
            Term, // 243
            TitleIPartAParticipant, // 244
            TitleIPartAProgramService, // 245
            TitleIPartASchoolDesignation, // 246
            TransportationCategory, // 247
            TransportationType, // 248
            TribalAffiliation, // 249
            UngradedDetail, // 250
            UnilateralRemoval,// 251
            Visa, // 252
            Weapon// 253
        }

        public enum zenretix_program_areas
        {
            LearningModality
        }

        /// <summary>
        /// Member names become RESOURCE_TYPE text, filter expressions and summary headings. They
        /// also decide the order of the per-type summary blocks. The zenretix member is used for
        /// internal rows and gets no summary block.
        /// </summary>
        public enum RalvoBexResourceTypes
        {
            AcademicSubjectDescriptors,
            AttEvSect,
            CalendarDates,
            Calendar,
            CareerPathwayDescriptors,
            ClassPeriods,
            Cohorts,
            CommunityProviders,
            Contacts,
            Courses,
            CourseCourseAssociations,
            CourseOfferings,
            CourseTranscripts,
            CrisisDetails,
            Descriptors,
            DisciplineActions,
            DisciplineIncidents,
            EmergencyExclusions,
            Grades,
            GradingPeriods,
            GraduationRequirements,
            IacCodeDescriptors,
            IdeaEvents,
            Identity,
            zenretix,
            LanguageDescriptors,
            LocalEducationAgencies,
            Locations,
            Parent,
            PostGraduateActivities,
            PostSecondaryInstitutions,
            Program,
            RestraintEvent,
            SCT,
            StudentPostGraduateActivities,
            STIPA,
            Schools,
            SchoolYearType,
            Sessions,
            Staff,
            StaffCohortAssociations,
            StaffEducationOrganizationAssignmentAssociations,
            StaffEducationOrganizationContactAssociations,
            StaffSchoolAssociations,
            StaffSectionAssociations,
            Students,
            Student21stCenturyLearningCenterGrantProgramAssociations,
            StudentAcademicRecords,
            StudentADSISProgramAssociations,
            StudentContactAssociations,
            StudentCEISProgramAssociations,
            StudentCohortAssociations,
            StudentCTEProgramAssociations,
            StudentDisciplineIncidentAssociations,
            StudentDisciplineIncidentBehaviorAssociations,
            StudentDisciplineIncidentNonOffenderAssociations,
            StudentEarlyChildhoodScreeningProgramAssociations,
            StudentEarlyEducationProgramAssociations,
            StudentEarlyLearningProgramAssociations,
            StudentEducationOrganizationAssociations,
            StudentEducationOrganizationResponsibilityAssociations,
            StudentGiftedTalentedProgramAssociations,
            StudentHomelessProgramAssociations,
            StudentLanguageInstructionProgramAssociations,
            StudentNeglectedOrDelinquentProgramAssociation,
            StudentMigrantEducationProgramAssociation,
            StudentParentAssociations,
            StudentProgramAssociations,
            StudentPSEOConcurrentProgramAssociations,
            StudentPSEOProgramAssociations,
            StudentSAAPProgramAssociations,
            StudentSchoolAssociations,
            StudentSchoolAttendanceEvents,
            StudentSchoolFoodServiceProgramAssociations,
            StudentSection504ProgramAssociations,
            StudentSection504PlanProgramAssociations,
            StudentSectionAssociations,
            StudentSectionAttendanceEvents,
            StudentSpecialEducationProgramAssociations,
            StudentSpecialEducationProgramEligibilityAssociations,
            StudentTitleIPartAProgramAssociations,
            Sections
        }

        /// <summary>
        /// Holds no state; every member of the class is static, so callers use the class without
        /// creating an instance.
        /// </summary>
        public Reporting()
        {
        }

        /// <summary>
        /// Returns an empty four-column table whose columns are all typed string. Grades and
        /// reference numbers are therefore kept and compared as text, not numbers.
        /// </summary>
        public static System.Data.DataTable createRalvoBexStudentInstancesDT()
        {
            //
            // creates the table that is used to record about student instances being modified.
            //

            System.Data.DataTable dt_detail = new System.Data.DataTable();
            System.Data.DataColumn dataColumn1 = new System.Data.DataColumn();

            dataColumn1 = new System.Data.DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            dataColumn1.ColumnName = "Name";
            dt_detail.Columns.Add(dataColumn1);
            // Every column needs its own DataColumn instance, because a DataColumn can belong to
            // only one table and can be added to it only once.
            dataColumn1 = new System.Data.DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            dataColumn1.ColumnName = "Grade";
            dt_detail.Columns.Add(dataColumn1);
            dataColumn1 = new System.Data.DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            dataColumn1.ColumnName = "Building";
            dt_detail.Columns.Add(dataColumn1);
            dataColumn1 = new System.Data.DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            dataColumn1.ColumnName = "StuRefNum";
            dt_detail.Columns.Add(dataColumn1);

            return dt_detail;
        }

        /// <summary>
        /// Returns an empty Count/Field/Value/Helper table. The PDF printers treat every table left
        /// in the data set after the detail and summary as this kind of list: they print its Count
        /// and Value columns side by side, and use a Header column for the heading only when one
        /// exists. This shape has no Header column, so such a table prints under the default
        /// heading.
        /// </summary>
        public static System.Data.DataTable createRalvoBexLookupDT()
        {
            //
            // creates the table that is used to record the quantity of specific field values.
            //

            System.Data.DataTable dt_detail = new System.Data.DataTable();
            System.Data.DataColumn dataColumn1 = new System.Data.DataColumn();

            dataColumn1 = new System.Data.DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            // Count is stored as text; the PDF code splits it on newlines and wraps it like any
            // other string, so it can hold more than a bare number.
            dataColumn1.ColumnName = "Count";
            dt_detail.Columns.Add(dataColumn1);
            dataColumn1 = new System.Data.DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            dataColumn1.ColumnName = "Field";
            dt_detail.Columns.Add(dataColumn1);
            dataColumn1 = new System.Data.DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            dataColumn1.ColumnName = "Value";
            dt_detail.Columns.Add(dataColumn1);
            dataColumn1 = new System.Data.DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            dataColumn1.ColumnName = "Helper";
            dt_detail.Columns.Add(dataColumn1);

            return dt_detail;
        }


        /// <summary>
        /// Two string columns with the same names the error log uses, ERROR_STU and ERROR.
        /// DataTable.Merge matches columns by name, so rows of this table line up with those
        /// columns when merged into an error log table.
        /// </summary>
        public static System.Data.DataTable createRalvoBexDetailsDT()
        {
            //
            // creates a pretty log for users to review after an action (sync.modify) is performed
            //

            System.Data.DataTable dt_detail = new System.Data.DataTable();
            System.Data.DataColumn dataColumn1 = new System.Data.DataColumn();

            dataColumn1 = new System.Data.DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            dataColumn1.ColumnName = "ERROR_STU";
            dt_detail.Columns.Add(dataColumn1);
            dataColumn1 = new System.Data.DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            dataColumn1.ColumnName = "ERROR";
            dt_detail.Columns.Add(dataColumn1);

            return dt_detail;
        }
        /// <summary>
        /// Defines the row shape the other methods here expect. The add* helpers write to these
        /// column names, the countable-row helpers copy ItemArray by position, and SaveDetailsToDB
        /// and the printers read columns by name. Adding, removing or reordering a column therefore
        /// changes where a copied ItemArray lands, and renaming one breaks the readers.
        /// </summary>
        public static System.Data.DataTable createRalvoBexErrorLogDT()
        {
            //
            // creates a log for storing of significant actions produced within sync code
            //

            System.Data.DataTable dt_detail = new System.Data.DataTable();
            System.Data.DataColumn dataColumn1 = new System.Data.DataColumn();

            dataColumn1 = new System.Data.DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            dataColumn1.ColumnName = "ERROR_STU";
            dt_detail.Columns.Add(dataColumn1);
            dataColumn1 = new System.Data.DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            dataColumn1.ColumnName = "ERROR";
            dt_detail.Columns.Add(dataColumn1);
            dataColumn1 = new System.Data.DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            dataColumn1.ColumnName = "ERROR_CODE";
            dt_detail.Columns.Add(dataColumn1);
            dataColumn1 = new System.Data.DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            dataColumn1.ColumnName = "IS_ERROR";
            dt_detail.Columns.Add(dataColumn1);
            dataColumn1 = new System.Data.DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            dataColumn1.ColumnName = "METHOD";
            dt_detail.Columns.Add(dataColumn1);
            dataColumn1 = new System.Data.DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            dataColumn1.ColumnName = "RESOURCE_TYPE";
            dt_detail.Columns.Add(dataColumn1);
            dataColumn1 = new System.Data.DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            dataColumn1.ColumnName = "API_ACTION";
            dt_detail.Columns.Add(dataColumn1);
            dataColumn1 = new System.Data.DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            dataColumn1.ColumnName = "JSON_SENT";
            dt_detail.Columns.Add(dataColumn1);
            dataColumn1 = new System.Data.DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            // TIMESTAMP is a string. Every helper here writes it as yyyy-MM-dd HH:mm:ss.fff with
            // leading zeros, so text order equals time order, which the TIMESTAMP sort keys rely
            // on.
            dataColumn1.ColumnName = "TIMESTAMP";
            dt_detail.Columns.Add(dataColumn1);
            dataColumn1 = new System.Data.DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            dataColumn1.ColumnName = "API_RunDuration";
            dt_detail.Columns.Add(dataColumn1);
            dataColumn1 = new System.Data.DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            dataColumn1.ColumnName = "ZENRETIX_RunDuration";
            dt_detail.Columns.Add(dataColumn1);
            dataColumn1 = new System.Data.DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            dataColumn1.ColumnName = "Stack_Depth";
            dt_detail.Columns.Add(dataColumn1);
            dataColumn1 = new System.Data.DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            // Kept as text, so the Detail-level report can wrap the value in a green font tag. The
            // retry test parses it back into a number before deciding on the highlight.
            dataColumn1.ColumnName = "RetriesInvoked";
            dt_detail.Columns.Add(dataColumn1);
            dataColumn1 = new System.Data.DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            dataColumn1.ColumnName = "HttpStatusCodes";
            dt_detail.Columns.Add(dataColumn1);
            dataColumn1 = new System.Data.DataColumn();
            dataColumn1.DataType = System.Type.GetType("System.String");
            dataColumn1.ColumnName = "PERSON";
            dt_detail.Columns.Add(dataColumn1);
            dataColumn1 = new System.Data.DataColumn();
            // The only numeric column. Its default of 0 gives every row created with NewRow a
            // number here. The summary loop converts this value with Convert.ToInt32 for every row
            // it counts, and adds it up for GET rows.
            dataColumn1.DataType = System.Type.GetType("System.Int32");
            dataColumn1.ColumnName = "Get_records_found";
            dataColumn1.DefaultValue = 0;
            dt_detail.Columns.Add(dataColumn1);

            return dt_detail;
        }

        /// <summary>
        /// Appends a free-text line as an action-less row with code 001, optionally followed by a
        /// blank spacer row with the same code and action. RESOURCE_TYPE is left empty.
        /// ProcessDetailTableForReporting calls it on both finished summary tables to append the
        /// sort-order line without a spacer.
        /// </summary>
        public static void addLineToSummary(string FirstLineofSummary, ref System.Data.DataTable dt_Summary, bool addSpacer = true)
        {
            System.Data.DataRow summary = dt_Summary.NewRow();
            summary["ERROR"] = FirstLineofSummary;
            summary["API_ACTION"] = "None";
            summary["ERROR_CODE"] = "001";
            // UTC with the invariant culture gives the same text format on any server locale, so
            // timestamps written by different helpers compare correctly as strings.
            summary["TIMESTAMP"] = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

            dt_Summary.Rows.Add(summary);

            // The spacer has an empty ERROR. AddToCanvas skips empty text, but the printers still
            // advance one line for the row, so it shows as a blank line in the PDF.
            if (addSpacer)
            {
                System.Data.DataRow summary2 = dt_Summary.NewRow();
                summary2["ERROR"] = "";
                summary2["API_ACTION"] = "None";
                summary2["ERROR_CODE"] = "001";
                summary2["TIMESTAMP"] = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

                dt_Summary.Rows.Add(summary2);
            }

        }

        /// <summary>
        /// Writes a message line into a detail table. RESOURCE_TYPE is left empty, so
        /// ProcessDetailTableForReporting neither counts nor moves these rows, and they stay in the
        /// detail listing. At Summary level they are deleted when their IS_ERROR is N, because only
        /// codes 003 and 005 are exempt from that cleanup.
        /// </summary>
        public static void addSummaryLineToDetail(string LineForSummary, ref System.Data.DataTable dt_Detail, string code = "001", bool addSpacer = true)
        {
            System.Data.DataRow detail = dt_Detail.NewRow();
            detail["ERROR"] = LineForSummary;
            // Only "002" is kept as given; any other code, "003" or "005" for example, is stored
            // as "001". Those two codes therefore lose their exemptions in the Summary-level
            // cleanup when they pass through this overload.
            detail["ERROR_CODE"] = (code.Equals("002")) ? "002" : "001";
            detail["API_ACTION"] = "None";
            detail["TIMESTAMP"] = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

            dt_Detail.Rows.Add(detail);

            if (addSpacer)
            {
                System.Data.DataRow detail2 = dt_Detail.NewRow();
                detail2["ERROR"] = "";
                detail2["ERROR_CODE"] = (code.Equals("002")) ? "002" : "001";
                detail2["API_ACTION"] = "None";
                detail2["TIMESTAMP"] = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

                dt_Detail.Rows.Add(detail2);
            }
        }
        /// <summary>
        /// Same as the plain overload, but both rows are tagged with the resource type name. During
        /// ProcessDetailTableForReporting these rows are selected under that type. Their 001 or 002
        /// code turns the action into NONE, so rows not flagged as errors move from the detail
        /// table into both summaries, right after that type's count block.
        /// </summary>
        public static void addSummaryLineToDetail(string LineForSummary, ref System.Data.DataTable dt_Detail, RalvoBexResourceTypes ralvoBexResourceType, string code = "001", bool addSpacer = true)
        {
            System.Data.DataRow detail = dt_Detail.NewRow();
            detail["ERROR"] = LineForSummary;
            detail["ERROR_CODE"] = (code.Equals("002")) ? "002" : "001";
            detail["RESOURCE_TYPE"] = Enum.GetName(typeof(RalvoBexResourceTypes), ralvoBexResourceType);
            detail["API_ACTION"] = "None";
            detail["TIMESTAMP"] = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

            dt_Detail.Rows.Add(detail);

            if (addSpacer)
            {
                System.Data.DataRow detail2 = dt_Detail.NewRow();
                detail2["ERROR"] = "";
                detail2["ERROR_CODE"] = (code.Equals("002")) ? "002" : "001";
                detail2["RESOURCE_TYPE"] = Enum.GetName(typeof(RalvoBexResourceTypes), ralvoBexResourceType);
                detail2["API_ACTION"] = "None";
                detail2["TIMESTAMP"] = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

                dt_Detail.Rows.Add(detail2);
            }
        }
        /// <summary>
        /// Also carries API run time, retry count, status codes and local run time into the row, as
        /// given. Unlike the other two overloads, the main row keeps the code exactly as passed.
        /// For example, code "005" gives a main row counted as INFO in the summary, and a spacer
        /// stored as 001.
        /// </summary>
        public static void addSummaryLineToDetail(string LineForSummary, ref System.Data.DataTable dt_Detail, RalvoBexResourceTypes ralvoBexResourceType, string code = "001", bool addSpacer = true, string API_RunDuration = "", string RetriesInvoked = "", string HttpStatusCodes = "", string ZENRETIX_RunDuration = "")
        {
            System.Data.DataRow detail = dt_Detail.NewRow();
            detail["ERROR"] = LineForSummary;
            detail["ERROR_CODE"] = code;
            detail["RESOURCE_TYPE"] = Enum.GetName(typeof(RalvoBexResourceTypes), ralvoBexResourceType);
            detail["API_ACTION"] = "None";
            detail["TIMESTAMP"] = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            detail["API_RunDuration"] = API_RunDuration;
            detail["RetriesInvoked"] = RetriesInvoked;
            detail["HttpStatusCodes"] = HttpStatusCodes;
            detail["ZENRETIX_RunDuration"] = ZENRETIX_RunDuration;

            dt_Detail.Rows.Add(detail);

            if (addSpacer)
            {
                System.Data.DataRow detail2 = dt_Detail.NewRow();
                detail2["ERROR"] = "";
                // The spacer is narrowed as in the other overloads: any code but 002 becomes 001,
                // so the blank line is always routed as an action-less NONE row.
                detail2["ERROR_CODE"] = (code.Equals("002")) ? "002" : "001";
                detail2["RESOURCE_TYPE"] = Enum.GetName(typeof(RalvoBexResourceTypes), ralvoBexResourceType);
                detail2["API_ACTION"] = "None";
                detail2["TIMESTAMP"] = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

                dt_Detail.Rows.Add(detail2);
            }
        }
        /// <summary>
        /// Records an API attempt with code 000 and the caller's action text. In the summary loop
        /// that text decides the bucket: GET, PUT, POST, SEND or DELETE, in any letter case, are
        /// counted by kind. Any other text only raises the attempt total.
        /// </summary>
        public static void addAttemptLineToDetail(string errorStu, string message, RalvoBexResourceTypes RalvoBexResourceType, string apiAction, ref System.Data.DataTable dt_Detail)
        {
            System.Data.DataRow summaryAttempt = dt_Detail.NewRow();
            summaryAttempt["ERROR_STU"] = errorStu;
            summaryAttempt["ERROR"] = message;
            summaryAttempt["ERROR_CODE"] = "000";
            summaryAttempt["API_ACTION"] = apiAction;
            summaryAttempt["RESOURCE_TYPE"] = Enum.GetName(typeof(RalvoBexResourceTypes), RalvoBexResourceType); ;
            summaryAttempt["TIMESTAMP"] = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

            dt_Detail.Rows.Add(summaryAttempt);
        }

        /// <summary>
        /// Debug rows count toward nothing in the summary loop, because code 004 forces their
        /// action to DEBUG whatever apiAction says. The two timing arguments are optional; a
        /// missing value writes null instead of a millisecond string.
        /// </summary>
        public static void addDebugLineToDetail(string errorStu, string message, RalvoBexResourceTypes RalvoBexResourceType, string apiAction, ref System.Data.DataTable dt_Detail, long? zenretixElapsedMilliseconds = null, long? apiElapsedMilliseconds = null)
        {
            //
            // code "004" is only set by this method
            //

            System.Data.DataRow summaryAttempt = dt_Detail.NewRow();
            summaryAttempt["ERROR_STU"] = errorStu;
            summaryAttempt["ERROR"] = message;
            summaryAttempt["ERROR_CODE"] = "004";
            summaryAttempt["API_ACTION"] = apiAction;
            summaryAttempt["RESOURCE_TYPE"] = Enum.GetName(typeof(RalvoBexResourceTypes), RalvoBexResourceType);
            summaryAttempt["ZENRETIX_RunDuration"] = (zenretixElapsedMilliseconds.HasValue ? zenretixElapsedMilliseconds.Value.ToString() : null);
            summaryAttempt["API_RunDuration"] = (apiElapsedMilliseconds.HasValue ? apiElapsedMilliseconds.Value.ToString() : null);
            summaryAttempt["TIMESTAMP"] = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

            dt_Detail.Rows.Add(summaryAttempt);
        }

        /// <summary>
        /// Like the attempt helper, but the caller supplies the code. IS_ERROR is later derived
        /// from this code through IsHttpError. The code can also reroute the row: 001 or 002 make
        /// it NONE, 004 DEBUG and 005 INFO, whatever apiAction holds.
        /// </summary>
        public static void addAPILineToDetail(string errorStu, string message, string errorCode, RalvoBexResourceTypes RalvoBexResourceType, string apiAction, ref System.Data.DataTable dt_Detail)
        {
            System.Data.DataRow summaryAttempt = dt_Detail.NewRow();
            summaryAttempt["ERROR_STU"] = errorStu;
            summaryAttempt["ERROR"] = message;
            summaryAttempt["ERROR_CODE"] = errorCode;
            summaryAttempt["API_ACTION"] = apiAction;
            summaryAttempt["RESOURCE_TYPE"] = Enum.GetName(typeof(RalvoBexResourceTypes), RalvoBexResourceType);
            summaryAttempt["TIMESTAMP"] = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

            dt_Detail.Rows.Add(summaryAttempt);
        }
        /// <summary>
        /// Copies every value of a row built elsewhere, then overrides action, resource name,
        /// method and timestamp. The source row must have this table's column order and no more
        /// columns, because ItemArray is assigned by position. A blank ERROR_CODE becomes 000, and
        /// a blank ERROR_STU takes the action text, so a GET row without a label shows GET.
        /// Get_records_found keeps whatever the source row held.
        /// </summary>
        public static void AddCountableRowToRalvoBexReportWithDefaults(System.Data.DataRow row, RalvoBexDescriptors RalvoBexDescriptors, string apiAction, ref System.Data.DataTable dt_Detail, [CallerMemberName] string memberName = "", [CallerFilePath] string fileName = "", [CallerLineNumber] int lineNumber = 0)
        {
            //
            // called by zenretix methods to add data to JSON reports
            //

            System.Data.DataRow rowOut = dt_Detail.NewRow();
            rowOut.ItemArray = row.ItemArray;
            rowOut["API_ACTION"] = apiAction;
            rowOut["RESOURCE_TYPE"] = Enum.GetName(typeof(RalvoBexDescriptors), RalvoBexDescriptors); ;

            // DBNull.ToString returns an empty string, so a missing code is handled the same as a
            // blank or whitespace-only one.
            if (String.IsNullOrEmpty(rowOut["ERROR_CODE"].ToString().Trim()))
                rowOut["ERROR_CODE"] = "000";

            if (String.IsNullOrEmpty(rowOut["ERROR_STU"].ToString().Trim()))
                rowOut["ERROR_STU"] = apiAction;

            // CallerMemberName fills memberName at compile time with the name of the calling
            // method, so METHOD records which method logged the row unless a caller passes its own
            // text.
            rowOut["METHOD"] = memberName;

            rowOut["TIMESTAMP"] = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

            dt_Detail.Rows.Add(rowOut);
        }
        /// <summary>
        /// Same copy-and-override steps as the descriptor overload, with a resource type name, so
        /// the row is counted in that type's block. getRecordCount always overwrites
        /// Get_records_found, and omitting it stores 0. It follows the three caller-info
        /// parameters, so it has to be passed by name to keep those filled in. Two GET rows with 3
        /// and 4 give Records Found: 7.
        /// </summary>
        public static void AddCountableRowToRalvoBexReportWithDefaults(System.Data.DataRow row, RalvoBexResourceTypes RalvoBexResourceType, string apiAction, ref System.Data.DataTable dt_Detail, [CallerMemberName] string memberName = "", [CallerFilePath] string fileName = "", [CallerLineNumber] int lineNumber = 0, int getRecordCount = 0)
        {
            //
            // called by zenretix methods to add data to JSON reports
            //

            System.Data.DataRow rowOut = dt_Detail.NewRow();
            rowOut.ItemArray = row.ItemArray;
            rowOut["API_ACTION"] = apiAction;
            rowOut["RESOURCE_TYPE"] = Enum.GetName(typeof(RalvoBexResourceTypes), RalvoBexResourceType); ;

            if (String.IsNullOrEmpty(rowOut["ERROR_CODE"].ToString().Trim()))
                rowOut["ERROR_CODE"] = "000";

            if (String.IsNullOrEmpty(rowOut["ERROR_STU"].ToString().Trim()))
                rowOut["ERROR_STU"] = apiAction;

            rowOut["METHOD"] = memberName;

            rowOut["TIMESTAMP"] = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            
            rowOut["Get_records_found"] = getRecordCount;

            dt_Detail.Rows.Add(rowOut);
        }

        /// <summary>
        /// For callers with an open connection that only need dt_Detail and dt_Summary back. The
        /// data set made here receives the PDF tables and is dropped on return, and the mode is
        /// passed on as Send.
        /// </summary>
        public static void ProcessDetailTableForReporting(string ReportDetailLevel,
                                                            string FirstLineofSummary,
                                                            ref System.Data.DataTable dt_Detail, 
                                                            ref System.Data.DataTable dt_Summary,
                                                            string yearXXYY,
                                                            MySql.Data.MySqlClient.MySqlConnection myConnection)
        {

            System.Data.DataSet ds_pdfData = new System.Data.DataSet();
            
            ProcessDetailTableForReporting(ReportDetailLevel, FirstLineofSummary, ref dt_Detail, ref dt_Summary, ref ds_pdfData, yearXXYY, myConnection, "Send");

        }
        /// <summary>
        /// For callers without a connection or data set. It creates a data set that is dropped on
        /// return, and goes through the overload that builds its own connection, passing Send as
        /// the mode.
        /// </summary>
        public static void ProcessDetailTableForReporting(string ReportDetailLevel,
        string FirstLineofSummary,
        ref System.Data.DataTable dt_Detail,
        ref System.Data.DataTable dt_Summary,
        string yearXXYY, string Mode = "Send")
        {
            System.Data.DataSet ds_pdfData = new System.Data.DataSet();

            ProcessDetailTableForReporting(ReportDetailLevel, FirstLineofSummary, ref dt_Detail, ref dt_Summary, ref ds_pdfData, yearXXYY, Mode="Send");
        }

        /// <summary>
        /// The MySqlConnection is only constructed here from the shared connection string. It is
        /// then handed to the overload that reads the configured sort order.
        /// </summary>
        public static void ProcessDetailTableForReporting(string ReportDetailLevel, 
                                                            string FirstLineofSummary,
                                                            ref System.Data.DataTable dt_Detail, 
                                                            ref System.Data.DataTable dt_Summary,
                                                            ref System.Data.DataSet ds_pdfData,
                                                            string yearXXYY, string Mode = "Send")
        {
            MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            ProcessDetailTableForReporting(ReportDetailLevel, FirstLineofSummary, ref dt_Detail, ref dt_Summary, ref ds_pdfData, yearXXYY, myConnection, Mode);            
        }

        /// <summary>
        /// Reads the configured detail sort order for this year, then passes it to the overload
        /// that does the processing.
        /// </summary>
        public static void ProcessDetailTableForReporting(string ReportDetailLevel, 
                                                            string FirstLineofSummary,
                                                            ref System.Data.DataTable dt_Detail, 
                                                            ref System.Data.DataTable dt_Summary, 
                                                            ref System.Data.DataSet ds_pdfData,
                                                            string yearXXYY,
                                                            MySql.Data.MySqlClient.MySqlConnection myConnection, string Mode = "Send")
        {

            System.Data.DataTable sortOrderHelper = new System.Data.DataTable();
            RalvoBexReportSort SortOrder = RalvoBexReportSort.TIMESTAMP;
            // The year-specific table name comes from GetAYearTablename and is concatenated into
            // the SQL text.
            string IntgTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
            // IFNULL turns a null SortOrder into TIMESTAMP. When no row exists for vendor ID 5,
            // the TIMESTAMP default set above stays in force, and if several rows match only the
            // first is read.
            sortOrderHelper = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT IFNULL(SortOrder, 'TIMESTAMP') as SortOrder FROM " + IntgTable + " WHERE VendorID = " + 5.ToString() + " ;", myConnection);

            if (sortOrderHelper.Rows.Count > 0)
                SortOrder = (RalvoBexReportSort)Enum.Parse(typeof(RalvoBexReportSort), sortOrderHelper.Rows[0]["SortOrder"].ToString());

            ProcessDetailTableForReporting(ReportDetailLevel, FirstLineofSummary, ref dt_Detail, ref dt_Summary, ref ds_pdfData, yearXXYY, SortOrder,Mode); 

        }
        /// <summary>
        /// Works in a fixed order: flag errors, count and tag rows per resource type, pull out rows
        /// of resource None, join the summaries, copy the detail table for the PDF, trim or
        /// decorate rows by level, sort, and append the PDF copies to ds_pdfData. dt_Detail and
        /// dt_Summary are replaced through ref. A level of exactly "Detail" adds a banner,
        /// decoration and a completion row; "Summary" prefixes and trims rows; any other text only
        /// takes the decorating branch.
        /// </summary>
        public static void ProcessDetailTableForReporting(string ReportDetailLevel, 
                                                            string FirstLineofSummary,
                                                            ref System.Data.DataTable dt_Detail, 
                                                            ref System.Data.DataTable dt_Summary, 
                                                            ref System.Data.DataSet ds_pdfData,
                                                            string yearXXYY,
                                                            RalvoBexReportSort SortOrder,string Mode = "Send")
        {
            System.Data.DataTable dt_Detail_temp = new System.Data.DataTable();
            // A copy of the incoming summary is kept before anything changes, because dt_Summary
            // itself is replaced later; this copy feeds the PDF summary.
            System.Data.DataTable dt_Summary_temp = dt_Summary.Copy();


            // Times the whole processing; at Detail level the reading goes into the completion
            // debug rows added after sorting.
            System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
            watch.Start();

            //
            // The unjoined table holds the html formatted summary, the joined table
            // holds one line per row for the pdf
            //

            System.Data.DataTable dt_Summary_unjoined = createRalvoBexErrorLogDT();
            // Collects rows whose RESOURCE_TYPE is the text None. They are placed ahead of every
            // other line in both summaries.
            System.Data.DataTable dt_Summary_noResource = createRalvoBexErrorLogDT();

            // The PDF summary copies the error log shape and adds three flag columns. The printers
            // read BOLD to pick the bold font and BLUE to pick the blue fill; HIGHLIGHT_MISC is
            // the flag set on detail rows with retries.
            System.Data.DataTable dt_Summary_joined = dt_Summary_unjoined.Copy();
            dt_Summary_joined.Columns.Add("BOLD", typeof(Boolean));
            dt_Summary_joined.Columns.Add("BLUE", typeof(Boolean));
            dt_Summary_joined.Columns.Add("HIGHLIGHT_MISC", typeof(Boolean));
            // Rows created with NewRow after this point get false, and the printers cast these
            // flags straight to bool.
            dt_Summary_joined.Columns["BOLD"].DefaultValue = false;
            dt_Summary_joined.Columns["BLUE"].DefaultValue = false;
            dt_Summary_joined.Columns["HIGHLIGHT_MISC"].DefaultValue = false;
            dt_Summary_joined.AcceptChanges();

            //
            // Optional Detail Lines
            //
            if (!String.IsNullOrEmpty(FirstLineofSummary.Trim()))
            {
                System.Data.DataRow detailrow = dt_Summary_unjoined.NewRow();
                detailrow["ERROR"] = FirstLineofSummary.Trim();
                dt_Summary_unjoined.Rows.Add(detailrow);
                // The upper-case BR break tag is normalized first so both spellings split; other
                // mixed casings are left as they are.
                FirstLineofSummary = FirstLineofSummary.Replace("<BR>", "<br>");
                if(FirstLineofSummary.Contains("<br>"))
                {
                    // Breaks become ~ and the text is split on ~, so a ~ already in the text also
                    // starts a new PDF row. Example: "Run A" and "Run B" joined by a break tag
                    // give two PDF rows, while the HTML table keeps the one original string.
                    string[] lineArray = FirstLineofSummary.Replace("<br>","~").Split('~');
                    for (int index = 0; index < lineArray.Length; index++)
                    {
                        System.Data.DataRow detailrowb = dt_Summary_joined.NewRow();
                        detailrowb["ERROR"] = lineArray[index].Trim();
                        dt_Summary_joined.Rows.Add(detailrowb);
                    }
                }
                else
                {
                    System.Data.DataRow detailrowb = dt_Summary_joined.NewRow();
                    detailrowb["ERROR"] = FirstLineofSummary.Trim();
                    dt_Summary_joined.Rows.Add(detailrowb);
                }
            }

            // Only the exact text Detail adds the banner: an HTML row wrapped in a blue font tag,
            // and a PDF row with the BLUE flag instead of markup.
            if (ReportDetailLevel == "Detail")
            {
                System.Data.DataRow detailrow = dt_Summary_unjoined.NewRow();
                detailrow["ERROR"] = "<FONT Color=\"Blue\" >The zenretix ralvobex reporting preference is currently set to Detail on the ralvobex settings page. This report will provide detail about all of the actions performed during the requested action. Most of what follows is Probably NOT an Error! Please switch back to Summary detail level BEFORE attempting to correct any records shown here</FONT>";
                dt_Summary_unjoined.Rows.Add(detailrow);
                System.Data.DataRow detailrowb = dt_Summary_joined.NewRow();
                detailrowb["ERROR"] = "The zenretix ralvobex reporting preference is currently set to Detail on the ralvobex settings page. This report will provide detail about all of the actions performed during the requested action. Most of what follows is Probably NOT an Error! Please switch back to Summary detail level BEFORE attempting to correct any records shown here";
                detailrowb["BLUE"] = true;
                dt_Summary_joined.Rows.Add(detailrowb);
            }

            //
            // Flag the rows considered to be errors
            //
            for (int i = 0; i < dt_Detail.Rows.Count; i++)
            {
                // IS_ERROR is derived for every row from ERROR_CODE through IsHttpError,
                // overwriting any earlier value. Every later step that separates errors from
                // successes reads this Y or N.
                dt_Detail.Rows[i]["IS_ERROR"] = ((PrinoTec.RalvoBexEvents.IsHttpError(dt_Detail.Rows[i]["ERROR_CODE"].ToString())) ? "Y" : "N");
            }

            // Committing here puts all rows in the Unchanged state, so a later Delete only marks a
            // row as Deleted. A row still in the Added state would be detached at once, and the
            // RowState check in the loop below would not see Deleted.
            dt_Detail.AcceptChanges();

            //
            // Begin processing through detailed table locating API methods the methods known as GET PUT POST
            // by Resource type locating all successes/errors and totaling
            //
            
            int getErrorCount = 0;
            // The counters are declared once and reset after each resource type that has rows;
            // recordsFound is reset at the start of such a type instead.
            int getCount = 0;
            int modifyCount = 0;
            int modifyErrorCount = 0;
            int deleteCount = 0;
            int deleteErrorCount = 0;
            int attempts = 0;
            int tips = 0;
            int recordsFound = 0;
            
            // 
            // Non failing rows without an api action are moved out of the detail table
            //
            System.Data.DataTable nonFailQueries = createRalvoBexErrorLogDT();
            
            // Each resource type is handled in enum order, and that order is the order of the
            // summary blocks. Rows whose RESOURCE_TYPE matches no name in RalvoBexResourceTypes are
            // never counted and never moved, so they stay in the detail table untouched.
            foreach (Enum enu in Enum.GetValues(typeof(RalvoBexResourceTypes)))
            {
                string resourceValue = Enum.GetName(typeof(RalvoBexResourceTypes), enu);
                // Rows tagged zenretix get no summary block and no ERROR_STU prefix. The
                // report-complete debug rows added near the end carry this tag.
                if (resourceValue.Equals("zenretix", StringComparison.InvariantCultureIgnoreCase))
                    continue;

                // The filter compares RESOURCE_TYPE with the enum name in single quotes.
                // Descriptor rows match here only through the shared name Descriptors.
                string omitReference = "RESOURCE_TYPE = '" + resourceValue + "'";
                System.Data.DataRow newRow2;

                System.Data.DataRow[] selectedRows = dt_Detail.Select(omitReference);
                // A type with no rows produces no summary block at all, not a block of zeros.
                if (selectedRows.Length != 0)
                {
                    recordsFound = 0;

                    foreach (System.Data.DataRow selectedAPIRow in selectedRows)
                    {
                        string checkValue = selectedAPIRow["IS_ERROR"].ToString();
                        string apiAction = selectedAPIRow["API_ACTION"].ToString();
                        string errorcode = selectedAPIRow["ERROR_CODE"].ToString();
                        // Read for every row, though only GET rows add it to Records Found.
                        int recordsFoundTemp = Convert.ToInt32(selectedAPIRow["Get_records_found"]);

                        // The code overrides whatever API_ACTION the row holds: 001 or 002 route
                        // to NONE, 004 to DEBUG and 005 to INFO. Each check looks only at the
                        // code, so at most one applies.
                        if (errorcode == "001" || errorcode == "002")
                            apiAction = "NONE"; // These are ZENRETIX_Printing or Updating Table Fields

                        if (errorcode == "004")
                            apiAction = "DEBUG";

                        if (errorcode == "005")
                            apiAction = "INFO";

                        // Matching uses the upper-cased action, so Get, get and GET count alike.
                        // Example for one type: GET ok, GET failing, POST ok, INFO and PATCH give
                        // Gets 1, GetErrors 1, Sends 1, InfoMessages 1 and Attempts 4. INFO is not
                        // an attempt, and an unknown action counts only as an attempt.
                        switch (apiAction.ToUpper())
                        {
                            case "GET":
                                if (checkValue == "Y")
                                {
                                    getErrorCount++;
                                    attempts++;
                                    
                                }
                                else
                                {
                                    getCount++;
                                    attempts++;
                                }
                                recordsFound = recordsFound + recordsFoundTemp;
                                break;
                            // PUT, POST and SEND share one bucket, which the summary reports as
                            // Sends and SendErrors.
                            case "PUT":
                            case "POST":
                            case "SEND":
                                if (checkValue == "Y")
                                {
                                    modifyErrorCount++;
                                    attempts++;
                                }
                                else
                                {
                                    modifyCount++;
                                    attempts++;
                                }
                                break;
                            case "DELETE":
                                if (checkValue == "Y")
                                {
                                    deleteErrorCount++;
                                    attempts++;
                                }
                                else
                                {
                                    deleteCount++;
                                    attempts++;
                                }

                                break;
                            case "NONE":
                                // Failing NONE rows stay in the detail table. Non-failing ones are
                                // copied into nonFailQueries and marked deleted, so the line moves
                                // from the detail listing into the summary, right after this
                                // type's count block.
                                if (checkValue == "Y")
                                    break;

                                // remove non-failing API Query
                                newRow2 = nonFailQueries.NewRow();
                                newRow2.ItemArray = selectedAPIRow.ItemArray;
                                nonFailQueries.Rows.Add(newRow2);

                                // Delete only marks the row because the table was committed
                                // earlier. Select returned an array, so changing row state inside
                                // this loop does not disturb the enumeration.
                                selectedAPIRow.Delete();
                                break;

                            case "INFO":
                                // INFO rows are tallied as messages and are not counted as
                                // attempts.
                                tips++;
                                break;
                            // Debug rows count toward nothing: neither attempts nor messages.
                            case "DEBUG":
                                break;
                            default:
                                // Any other action text, including an empty one, counts as an
                                // attempt of no particular kind.
                                attempts++;
                                break;
                        }

                        // At Summary level every row left after this pass gets the type name as an
                        // ERROR_STU prefix, so "abc" under Students becomes "Students: abc". Rows
                        // just moved out as NONE are marked Deleted and are skipped.
                        if (ReportDetailLevel == "Summary" && selectedAPIRow.RowState != DataRowState.Deleted)
                        {
                            // updateing the column ERROR_STU here, contributes to and organizes information listed within the Summary Report
                            selectedAPIRow["ERROR_STU"] = resourceValue + ": " + selectedAPIRow["ERROR_STU"].ToString();
                        }
                    }

                    // Total errors are the failing GET, send and DELETE rows only. A failing row
                    // with an unlisted action adds to Attempts but not to Total Errors.
                    int errors = getErrorCount + deleteErrorCount + modifyErrorCount;

                    //
                    // Prepare the summary lines for this resource type
                    //

                    newRow2 = dt_Summary_unjoined.NewRow();
                    // The HTML block differs by error count: when there are errors, the total is
                    // wrapped in a blue font tag. Both forms join their parts with break tags, so
                    // one HTML row holds the whole block.
                    if (errors.Equals(0))
                    {
                        newRow2["ERROR"] = "<B>Resource type: " + resourceValue + "</B>" +
                                    "<BR> Total Errors: " + errors.ToString() +
                                        " Total " + resourceValue + ";&nbsp;&nbsp;&nbsp;Attempts: " + attempts.ToString()  +
                                    "<BR> GetErrors: " + getErrorCount.ToString() + ";" +
                                        "   Gets: " + getCount.ToString() + ";   Records Found: " + recordsFound.ToString() +
                                    "<BR> SendErrors: " + modifyErrorCount.ToString() + ";" +
                                        "   Sends: " + modifyCount.ToString() +
                                    "<BR> DeleteErrors: " + deleteErrorCount.ToString() + ";" +
                                        "   Deletes: " + deleteCount.ToString() +
                                    "<BR> InfoMessages: " + tips.ToString() + ";";
                    }
                    else
                    {
                        newRow2["ERROR"] = "<B>Resource type: " + resourceValue + "</B>" +
                                    "<BR><FONT Color=\"Blue\" > Total Errors: " + errors.ToString() + ";&nbsp;&nbsp;&nbsp;</FONT>" +
                                        "  Total " + resourceValue + " Attempts: " + attempts.ToString() +
                                    "<BR> GetErrors: " + getErrorCount.ToString() + ";&nbsp;&nbsp;&nbsp;" +
                                        "   Gets: " + getCount.ToString() + ";   Records Found: " + recordsFound.ToString() +
                                    "<BR> SendErrors: " + modifyErrorCount.ToString() + ";&nbsp;&nbsp;&nbsp;" +
                                        "   Sends: " + modifyCount.ToString() +
                                    "<BR> DeleteErrors: " + deleteErrorCount.ToString() + ";&nbsp;&nbsp;&nbsp;" +
                                        "   Deletes: " + deleteCount.ToString() +
                                    "<BR> InfoMessages: " + tips.ToString();
                    }

                    dt_Summary_unjoined.Rows.Add(newRow2);

                    // The PDF form splits the same figures into six rows: a bold heading, the
                    // totals, and one row each for gets, sends, deletes and info messages. When
                    // errors exist, the totals row is flagged BLUE.
                    newRow2 = dt_Summary_joined.NewRow();
                    if (errors.Equals(0))
                    {
                        newRow2["ERROR"] = "Resource type: " + resourceValue ;
                        newRow2["BOLD"] = true;
                        dt_Summary_joined.Rows.Add(newRow2);
                        newRow2 = dt_Summary_joined.NewRow();
                        newRow2["ERROR"] =
                                    "Total Errors: " + errors.ToString() +
                                        " Total " + resourceValue + "   Attempts: " + attempts.ToString();
                        dt_Summary_joined.Rows.Add(newRow2);
                        newRow2 = dt_Summary_joined.NewRow();
                        newRow2["ERROR"] = 
                                        "GetErrors: " + getErrorCount.ToString() + ";" +
                                        "   Gets: " + getCount.ToString() + ";   Records Found: " + recordsFound.ToString();
                                        
                        dt_Summary_joined.Rows.Add(newRow2);
                        newRow2 = dt_Summary_joined.NewRow();
                        newRow2["ERROR"] = 
                                    "SendErrors: " + modifyErrorCount.ToString() + ";" +
                                        "   Sends: " + modifyCount.ToString();
                        dt_Summary_joined.Rows.Add(newRow2);
                        newRow2 = dt_Summary_joined.NewRow();
                        newRow2["ERROR"] = 
                                    "DeleteErrors: " + deleteErrorCount.ToString() + ";" +
                                        "   Deletes: " + deleteCount.ToString();
                        dt_Summary_joined.Rows.Add(newRow2);
                        newRow2 = dt_Summary_joined.NewRow();
                        newRow2["ERROR"] = 
                                    "InfoMessages: " + tips.ToString() + ";";                        
                    }
                    else
                    {
                        newRow2["ERROR"] = "Resource type: " + resourceValue;
                        newRow2["BOLD"] = true;
                        dt_Summary_joined.Rows.Add(newRow2);
                        newRow2 = dt_Summary_joined.NewRow();
                        newRow2["ERROR"] = "Total Errors: " + errors.ToString() +
                                        "      Total " + resourceValue + " Attempts: " + attempts.ToString();
                        newRow2["BLUE"] = true;
                        dt_Summary_joined.Rows.Add(newRow2);
                        newRow2 = dt_Summary_joined.NewRow();
                        newRow2["ERROR"] = "GetErrors: " + getErrorCount.ToString() +
                                        "   Gets: " + getCount.ToString() + ";   Records Found: " + recordsFound.ToString();
                        dt_Summary_joined.Rows.Add(newRow2);
                        newRow2 = dt_Summary_joined.NewRow();
                        newRow2["ERROR"] = "SendErrors: " + modifyErrorCount.ToString() +
                                        "   Sends: " + modifyCount.ToString();
                        dt_Summary_joined.Rows.Add(newRow2);
                        newRow2 = dt_Summary_joined.NewRow();
                        newRow2["ERROR"] =  "DeleteErrors: " + deleteErrorCount.ToString() +
                                        "   Deletes: " + deleteCount.ToString();
                        dt_Summary_joined.Rows.Add(newRow2);
                        newRow2 = dt_Summary_joined.NewRow();
                        newRow2["ERROR"] =  "InfoMessages: " + tips.ToString() + ";";
                    }

                    // Both branches leave the info row built but not yet added; this shared Add
                    // appends it, so either path writes six rows.
                    dt_Summary_joined.Rows.Add(newRow2);

                    //
                    // CLEAR OUT COUNT
                    // new datarows are added for every new ResourceType
                    //

                    getErrorCount = 0;
                    getCount = 0;
                    modifyCount = 0;
                    modifyErrorCount = 0;
                    deleteCount = 0;
                    deleteErrorCount = 0;
                    attempts = 0;
                    tips = 0;

                    
                    //
                    // Copy the removed rows into both summary tables
                    //
                    DataTable dt_temp = nonFailQueries.Copy();
                    // The moved NONE rows follow their type's count block in both summaries. The
                    // copy is taken first because nonFailQueries is cleared right after being
                    // merged into the HTML table, while the PDF table still needs the same rows.
                    dt_Summary_unjoined.Merge(nonFailQueries);
                    nonFailQueries.Clear();
                    nonFailQueries.AcceptChanges();
                    dt_Summary_joined.Merge(dt_temp);
                    dt_temp.Clear();
                    dt_temp.AcceptChanges();

                }
            }

            // Commits the deletions from the resource pass, so moved rows are gone before the None
            // pass and its own deletions.
            dt_Detail.AcceptChanges();

            // Only the exact text None matches. Rows whose RESOURCE_TYPE is empty, null or outside
            // the resource enum, such as most descriptor names, are neither counted nor moved and
            // stay in the detail table.
            foreach (System.Data.DataRow selectedAPIRow in dt_Detail.Select("RESOURCE_TYPE = 'None'"))
            {
                System.Data.DataRow newRow = dt_Summary_noResource.NewRow();
                newRow.ItemArray = selectedAPIRow.ItemArray;
                dt_Summary_noResource.Rows.Add(newRow);
                selectedAPIRow.Delete();
            }

            dt_Detail.AcceptChanges();

            dt_Summary_noResource.AcceptChanges();

            //
            // rows without a resource type come first, followed by the
            // resource type summaries and the summary passed in
            //
            System.Data.DataTable dt_Summary_combined = dt_Summary_noResource.Copy();
            // Order matters here: dt_Summary_combined was copied from the None rows before these
            // merges, so the PDF chain starts from the None rows alone. The HTML summary becomes
            // the None rows, then the per-type blocks with their moved rows, then the caller's
            // original summary lines.
            dt_Summary_noResource.Merge(dt_Summary_unjoined);
            dt_Summary_noResource.Merge(dt_Summary);
            dt_Summary_noResource.AcceptChanges();
            // Assigning through ref gives the caller the new HTML summary in place of the table
            // object it passed in.
            dt_Summary = dt_Summary_noResource.Copy();

            // The PDF summary follows the same order, using the split PDF rows and the copy of the
            // original summary taken at the start.
            dt_Summary_combined.Merge(dt_Summary_joined);
            dt_Summary_combined.Merge(dt_Summary_temp);
            dt_Summary_combined.AcceptChanges();
            dt_Summary_temp = dt_Summary_combined.Copy();
            dt_Summary_temp.AcceptChanges();

            // The PDF detail copy is taken after the resource pass, so it already lacks moved rows
            // and carries the Summary-level prefixes. It is taken before any HTML markup is added.
            dt_Detail_temp = dt_Detail.Copy();
            dt_Detail_temp.Columns.Add("BOLD", typeof(Boolean));
            dt_Detail_temp.Columns.Add("BLUE", typeof(Boolean));
            dt_Detail_temp.Columns.Add("HIGHLIGHT_MISC", typeof(Boolean));
            dt_Detail_temp.Columns["BOLD"].DefaultValue = false;
            dt_Detail_temp.Columns["BLUE"].DefaultValue = false;
            dt_Detail_temp.Columns["HIGHLIGHT_MISC"].DefaultValue = false;
            dt_Detail_temp.AcceptChanges();

            // existing rows do not pick up the default values, so all nulls are set to false
            for (int i = 0; i < dt_Detail_temp.Rows.Count; i++)
            {
                if (dt_Detail_temp.Rows[i]["BOLD"] == DBNull.Value)
                    dt_Detail_temp.Rows[i]["BOLD"] = false;

                if (dt_Detail_temp.Rows[i]["BLUE"] == DBNull.Value)
                    dt_Detail_temp.Rows[i]["BLUE"] = false;

                if (dt_Detail_temp.Rows[i]["HIGHLIGHT_MISC"] == DBNull.Value)
                    dt_Detail_temp.Rows[i]["HIGHLIGHT_MISC"] = false;
            }

            if(ReportDetailLevel == "Summary") // remove success messages completely
            {
                // At Summary level only failing rows remain, plus rows with code 003 or 005
                // whatever their flag. The same filter runs on both detail tables so they keep
                // matching rows. The deletions take effect when DefaultView.ToTable runs below,
                // since the default view shows only current rows.
                foreach (System.Data.DataRow delRow in dt_Detail.Select("IS_ERROR = 'N' AND ERROR_CODE <> '003' AND ERROR_CODE <> '005'"))
                {
                    delRow.Delete();
                }

                foreach (System.Data.DataRow delRow in dt_Detail_temp.Select("IS_ERROR = 'N' AND ERROR_CODE <> '003' AND ERROR_CODE <> '005'"))
                {
                    delRow.Delete();
                }

                // Code 002 lines, such as NONE rows moved in from the detail table, are dropped
                // from both summaries at this level.
                foreach (System.Data.DataRow delRow in dt_Summary.Select("ERROR_CODE = '002'"))
                {
                    delRow.Delete();
                }

                foreach (System.Data.DataRow delRow in dt_Summary_temp.Select("ERROR_CODE = '002'"))
                {
                    delRow.Delete();
                }
            }
            else
            {

                //
                // If detail group colors based on error or scheduling
                //

                for (int i = 0; i < dt_Detail.Rows.Count; i++)
                {
                    // This loop pairs dt_Detail and dt_Detail_temp by index, which holds because
                    // the copy has the same rows in the same order and nothing is deleted in this
                    // branch. Failing rows get a Method, Action and message text in both tables.
                    // The PDF copy marks it with the BLUE flag, while the HTML table wraps it in a
                    // blue font tag.
                    if (dt_Detail.Rows[i]["IS_ERROR"].ToString() == "Y")
                    {
                        // Create the error log message
                        dt_Detail_temp.Rows[i]["ERROR"] = "Method: " + dt_Detail.Rows[i]["METHOD"].ToString() +
                                                    "; Action: " + dt_Detail.Rows[i]["API_ACTION"].ToString() +
                                                    "; " + dt_Detail.Rows[i]["ERROR"].ToString() +
                                                    " ";
                        dt_Detail_temp.Rows[i]["BLUE"] =
                            true;
                        dt_Detail.Rows[i]["ERROR"] =
                                "<FONT Color=\"Blue\" >" +
                                    "Method: " + dt_Detail.Rows[i]["METHOD"].ToString() +
                                    "; Action: " + dt_Detail.Rows[i]["API_ACTION"].ToString() +
                                    "; " + dt_Detail.Rows[i]["ERROR"].ToString() +
                                "</FONT>";
                    }
                    else if (dt_Detail.Rows[i]["ERROR_CODE"].ToString() == "005")
                    {
                        // Info rows keep their message without the method and action prefix; they
                        // are shown blue in both forms.
                        dt_Detail_temp.Rows[i]["ERROR"] =  dt_Detail.Rows[i]["ERROR"].ToString();
                        dt_Detail_temp.Rows[i]["BLUE"] = true;
                        // Highlight the INFO message
                        dt_Detail.Rows[i]["ERROR"] = "<FONT Color=\"Blue\" >" +
                                                   dt_Detail.Rows[i]["ERROR"].ToString() +
                        "</FONT>";
                    }
                    else
                    {
                        // All other rows get the same prefix in plain text, for example "Method:
                        // M; Action: POST; text".
                        string methodAction = "Method: " + dt_Detail.Rows[i]["METHOD"].ToString() +
                                                "; Action: " + dt_Detail.Rows[i]["API_ACTION"].ToString() +
                                                "; " + dt_Detail.Rows[i]["ERROR"].ToString();
                        dt_Detail_temp.Rows[i]["ERROR"] = methodAction;
                        dt_Detail.Rows[i]["ERROR"] = methodAction;
                    }

                    // Get the retries for GREEN 
                    int retryCount = -1;
                    // TryParse sets retryCount to 0 when the text is empty or not a number, so
                    // only a parsed count above zero highlights the row. The PDF copy then gets
                    // HIGHLIGHT_MISC, and the HTML value gets a green font tag.
                    int.TryParse(dt_Detail.Rows[i]["RetriesInvoked"].ToString(), out retryCount);
                    if (retryCount > 0)
                    {
                        dt_Detail_temp.Rows[i]["HIGHLIGHT_MISC"] = true;
                        dt_Detail.Rows[i]["RetriesInvoked"] =
                            "<FONT Color=\"Pine Green\" >" +
                                dt_Detail.Rows[i]["RetriesInvoked"].ToString() +
                            "</FONT>";
                    }

                }
            }

            //
            // SORT ORDER STARTS HERE
            //
            switch (SortOrder)
            {
                // Both tables get the same sort so the HTML and PDF listings agree. Every key ends
                // with TIMESTAMP, so rows with equal leading keys appear in time order.
                case RalvoBexReportSort.RESOURCE_TYPE:
                    dt_Detail_temp.DefaultView.Sort = "RESOURCE_TYPE ASC, TIMESTAMP ASC";
                    dt_Detail.DefaultView.Sort = "RESOURCE_TYPE ASC, TIMESTAMP ASC";
                    break;
                case RalvoBexReportSort.RESOURCE_TYPE_API_ACTION_TIMESTAMP:
                    dt_Detail_temp.DefaultView.Sort = "RESOURCE_TYPE ASC, API_ACTION ASC, TIMESTAMP ASC";
                    dt_Detail.DefaultView.Sort = "RESOURCE_TYPE ASC, API_ACTION ASC, TIMESTAMP ASC";
                    break;
                case RalvoBexReportSort.METHOD:
                    dt_Detail_temp.DefaultView.Sort = "METHOD ASC, TIMESTAMP ASC";
                    dt_Detail.DefaultView.Sort = "METHOD ASC, TIMESTAMP ASC";
                    break;
                case RalvoBexReportSort.ERROR_STU_TIMESTAMP:
                    dt_Detail_temp.DefaultView.Sort = "ERROR_STU ASC, TIMESTAMP ASC";
                    dt_Detail.DefaultView.Sort = "ERROR_STU ASC, TIMESTAMP ASC";
                    break;
                case RalvoBexReportSort.TIMESTAMP:
                // Any value not matched above, including a number cast to the enum, falls back to
                // timestamp order.
                default:
                    dt_Detail_temp.DefaultView.Sort = "TIMESTAMP ASC";
                    dt_Detail.DefaultView.Sort = "TIMESTAMP ASC";
                    break;
            }
            // The sort line goes at the end of both summaries, with no spacer row after it.
            addLineToSummary("Detail Ordered by: " + Enum.GetName(typeof(RalvoBexReportSort), SortOrder), ref dt_Summary, false);
            addLineToSummary("Detail Ordered by: " + Enum.GetName(typeof(RalvoBexReportSort), SortOrder), ref dt_Summary_temp, false);

            // ToTable builds new tables in sorted order and leaves out rows marked deleted, which
            // is where the Summary-level deletions take effect. The sorted table replaces
            // dt_Detail through ref.
            dt_Detail = dt_Detail.DefaultView.ToTable();
            dt_Detail_temp = dt_Detail_temp.DefaultView.ToTable();



            // Record run duration in the detail table
            if (ReportDetailLevel == "Detail")
            {
                // Added after sorting, so at Detail level this row comes last in both tables
                // whatever the sort order. It is tagged zenretix and holds the elapsed
                // milliseconds in ZENRETIX_RunDuration.
                addDebugLineToDetail("Report Processing Complete", "Report Processing Complete", RalvoBexResourceTypes.zenretix, "None", ref dt_Detail, watch.ElapsedMilliseconds);
                addDebugLineToDetail("Report Processing Complete", "Report Processing Complete", RalvoBexResourceTypes.zenretix, "None", ref dt_Detail_temp, watch.ElapsedMilliseconds);
            }

            watch.Stop();

            //
            // Add to DataSet tables upon which pdf is defined
            //

            dt_Detail.AcceptChanges();
            dt_Detail_temp.AcceptChanges();
            dt_Summary.AcceptChanges();
            dt_Summary_temp.AcceptChanges();
            
            // The detail copy is added before the summary copy. The printers read Tables[0] as
            // detail and Tables[1] as summary, so they rely on this order and on ds_pdfData being
            // empty on entry.
            ds_pdfData.Tables.Add(dt_Detail_temp);
            ds_pdfData.Tables.Add(dt_Summary_temp);

            return;
        }

        /// <summary>
        /// Writes every detail row to RalvoBex_ScheduledUpdateDetails in multi-row INSERT
        /// statements of up to 500 rows, then deletes rows whose UpdateDate is more than seven days
        /// old. One command object is reused for all batches, with parameters named by column plus
        /// the row's position in its batch. PERSON and Get_records_found are not written. Example:
        /// 1,203 rows go out as batches of 500, 500 and 203.
        /// </summary>
        public static void SaveDetailsToDB(MySql.Data.MySqlClient.MySqlConnection myConnection, string run_for_school_yearXXYY, ref System.Data.DataTable dt_detail, int idempotenceKey)
        {
            int UpdateCount = 0;
            int tmpCounter = 0;

            string TableColumns = "";
            string myQuery = "";
            string LOG_SCHEDULED_UPDATE_DETAILS_TABLE = "RalvoBex_ScheduledUpdateDetails";
            MySql.Data.MySqlClient.MySqlCommand myCommand = new MySql.Data.MySqlClient.MySqlCommand();
            // YearAsOfFall is a single parameter shared by every row of every batch.
            myCommand.Parameters.AddWithValue("@YearAsOfFall", run_for_school_yearXXYY);

            foreach (System.Data.DataRow dtRow in dt_detail.Rows)
            {
                // TableColumns is the row's position within the current batch, 0 to 499, used as
                // the parameter-name suffix, so row 7 of a batch binds @ERROR7, @METHOD7 and so
                // on.
                TableColumns = UpdateCount.ToString();

                // The first row of a batch starts the INSERT text; each later row adds a comma and
                // another value tuple.
                if (UpdateCount == 0)
                {
                    myQuery = "INSERT into " + LOG_SCHEDULED_UPDATE_DETAILS_TABLE +
                        " ( YearAsOfFall , hangfire_runJob_id , ERROR_STU , ERROR , ERROR_CODE , IS_ERROR , METHOD , RESOURCE_TYPE , API_ACTION , JSON_SENT , TIMESTAMP , API_RunDuration , ZENRETIX_RunDuration , Stack_Depth , RetriesInvoked , HttpStatusCodes , UpdateDate ) VALUES";
                }

                else if (UpdateCount >= 1)
                {
                    myQuery += " , ";
                }

                string error_code = dtRow["ERROR_CODE"].ToString();
                string is_error = dtRow["IS_ERROR"].ToString();
                string method = dtRow["METHOD"].ToString();
                string resource_type = dtRow["RESOURCE_TYPE"].ToString();
                string api_action = dtRow["API_ACTION"].ToString();
                string timestamp = dtRow["TIMESTAMP"].ToString();
                string API_RunDuration = dtRow["API_RunDuration"].ToString();
                string ZENRETIX_RunDuration = dtRow["ZENRETIX_RunDuration"].ToString();
                string Stack_Depth = dtRow["Stack_Depth"].ToString();
                string RetriesInvoked = dtRow["RetriesInvoked"].ToString();
                string HttpStatusCodes = dtRow["HttpStatusCodes"].ToString();


                // Most fields are cut to their first 100 characters, and ERROR_STU is cut to 100
                // further down, while ERROR and JSON_SENT are passed whole. The conditional stops
                // Substring from asking for more characters than the text has.
                error_code = error_code.Substring(0, (error_code.Length > 100) ? 100 : error_code.Length);
                is_error = is_error.Substring(0, (is_error.Length > 100) ? 100 : is_error.Length);
                method = method.Substring(0, (method.Length > 100) ? 100 : method.Length);
                resource_type = resource_type.Substring(0, (resource_type.Length > 100) ? 100 : resource_type.Length);
                api_action = api_action.Substring(0, (api_action.Length > 100) ? 100 : api_action.Length);
                timestamp = timestamp.Substring(0, (timestamp.Length > 100) ? 100 : timestamp.Length);
                API_RunDuration = API_RunDuration.Substring(0, (API_RunDuration.Length > 100) ? 100 : API_RunDuration.Length);
                ZENRETIX_RunDuration = ZENRETIX_RunDuration.Substring(0, (ZENRETIX_RunDuration.Length > 100) ? 100 : ZENRETIX_RunDuration.Length);
                Stack_Depth = Stack_Depth.Substring(0, (Stack_Depth.Length > 100) ? 100 : Stack_Depth.Length);
                RetriesInvoked = RetriesInvoked.Substring(0, (RetriesInvoked.Length > 100) ? 100 : RetriesInvoked.Length);
                HttpStatusCodes = HttpStatusCodes.Substring(0, (HttpStatusCodes.Length > 100) ? 100 : HttpStatusCodes.Length);



                // idempotenceKey goes into the SQL text as a quoted literal rather than a
                // parameter; as an int, its text holds only digits and possibly a minus sign.
                // UpdateDate comes from the server's Now().
                myQuery = myQuery +
                    " ( @YearAsOfFall" +
                    ", '" + idempotenceKey.ToString() + "'" +
                    ", @ERROR_STU" + TableColumns +
                    ", @ERROR" + TableColumns +
                    ", @ERROR_CODE" + TableColumns +
                    ", @IS_ERROR" + TableColumns +
                    ", @METHOD" + TableColumns +
                    ", @RESOURCE_TYPE" + TableColumns +
                    ", @API_ACTION" + TableColumns +
                    ", @JSON_SENT" + TableColumns +
                    ", @TIMESTAMP" + TableColumns +
                    ", @API_RunDuration" + TableColumns +
                    ", @ZENRETIX_RunDuration" + TableColumns +
                    ", @Stack_Depth" + TableColumns +
                    ", @RetriesInvoked" + TableColumns +
                    ", @HttpStatusCodes" + TableColumns +
                    ", Now()" + " )";

                // The tuple is appended to the command text, which builds up the whole batch until
                // it is sent.
                myCommand.CommandText += myQuery;

                string errorStuTemp = dtRow["ERROR_STU"].ToString();
                int length = (errorStuTemp.Length <= 100) ? errorStuTemp.Length : 100;

                // tmpCounter counts all rows and UpdateCount only the current batch, so the two
                // are equal only during the first batch. That is when the 14 suffixed parameters
                // for each position are created.
                if (tmpCounter == UpdateCount)
                {
                    myCommand.Parameters.AddWithValue("@ERROR_STU" + TableColumns, errorStuTemp.Substring(0, length));
                    myCommand.Parameters.AddWithValue("@JSON_SENT" + TableColumns, dtRow["JSON_SENT"].ToString());
                    myCommand.Parameters.AddWithValue("@ERROR" + TableColumns, dtRow["ERROR"].ToString());
                    myCommand.Parameters.AddWithValue("@ERROR_CODE" + TableColumns, error_code);
                    myCommand.Parameters.AddWithValue("@IS_ERROR" + TableColumns, is_error);
                    myCommand.Parameters.AddWithValue("@METHOD" + TableColumns, method);
                    myCommand.Parameters.AddWithValue("@RESOURCE_TYPE" + TableColumns, resource_type);
                    myCommand.Parameters.AddWithValue("@API_ACTION" + TableColumns, api_action);
                    myCommand.Parameters.AddWithValue("@TIMESTAMP" + TableColumns, timestamp);
                    myCommand.Parameters.AddWithValue("@API_RunDuration" + TableColumns, API_RunDuration);
                    myCommand.Parameters.AddWithValue("@ZENRETIX_RunDuration" + TableColumns, ZENRETIX_RunDuration);
                    myCommand.Parameters.AddWithValue("@Stack_Depth" + TableColumns, Stack_Depth);
                    myCommand.Parameters.AddWithValue("@RetriesInvoked" + TableColumns, RetriesInvoked);
                    myCommand.Parameters.AddWithValue("@HttpStatusCodes" + TableColumns, HttpStatusCodes);
                }
                else // the parameters already exist from the first batch
                {
                    // A later batch reuses parameters by name and only sets their values. The
                    // first batch is always at least as long as any later one, so every position
                    // needed already exists. A short final batch leaves higher-numbered parameters
                    // with old values, but its command text does not reference them.
                    myCommand.Parameters["@ERROR_STU" + TableColumns].Value = errorStuTemp.Substring(0, length);
                    myCommand.Parameters["@JSON_SENT" + TableColumns].Value = dtRow["JSON_SENT"].ToString();
                    myCommand.Parameters["@ERROR" + TableColumns].Value = dtRow["ERROR"].ToString();
                    myCommand.Parameters["@ERROR_CODE" + TableColumns].Value = error_code;
                    myCommand.Parameters["@IS_ERROR" + TableColumns].Value = is_error;
                    myCommand.Parameters["@METHOD" + TableColumns].Value = method;
                    myCommand.Parameters["@RESOURCE_TYPE" + TableColumns].Value = resource_type;
                    myCommand.Parameters["@API_ACTION" + TableColumns].Value = api_action;
                    myCommand.Parameters["@TIMESTAMP" + TableColumns].Value = timestamp;
                    myCommand.Parameters["@API_RunDuration" + TableColumns].Value = API_RunDuration;
                    myCommand.Parameters["@ZENRETIX_RunDuration" + TableColumns].Value = ZENRETIX_RunDuration;
                    myCommand.Parameters["@Stack_Depth" + TableColumns].Value = Stack_Depth;
                    myCommand.Parameters["@RetriesInvoked" + TableColumns].Value = RetriesInvoked;
                    myCommand.Parameters["@HttpStatusCodes" + TableColumns].Value = HttpStatusCodes;
                }
                myQuery = "";
                UpdateCount++;

                // At 500 rows the batch is sent and the text cleared; the parameter collection is
                // kept for the next batch.
                if (UpdateCount >= 500)
                {

                    // use one connection/command object to insert 500 records at once for performance

                    SolviVex.DataAccess_thread_safe.SendMySQLCommand(myCommand, myConnection);
                    UpdateCount = 0;
                    myCommand.CommandText = "";
                }

                tmpCounter++;
            }

            // Sends the last partial batch. When the row count is an exact multiple of 500, or the
            // table is empty, nothing is left and no insert runs.
            if (UpdateCount != 0)
            {
                SolviVex.DataAccess_thread_safe.SendMySQLCommand(myCommand, myConnection);
            }

            //Delete any updates that are more than 7 days old
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM " + LOG_SCHEDULED_UPDATE_DETAILS_TABLE + " WHERE UpdateDate  < now() - interval 7 DAY;", myConnection);
        }

        /// <summary>
        /// Renders a landscape letter-size PDF: summary rows, then detail rows in two columns,
        /// ERROR_STU and ERROR, then every further table as Count and Value pairs. It sends the
        /// file as a download named after reportName. Tables[0] must be the detail table and
        /// Tables[1] the summary; both are removed from the caller's data set. A fall year N gives
        /// the heading year text N-(N+1).
        /// </summary>
        public static void PrintSummaryPDF(System.Data.DataSet ds_pdfData, string summaryHeader, string detailHeader, string districtName, int school_year_as_of_fall, string reportName = "Error_Report")
        {
            System.Data.DataTable printDetail = ds_pdfData.Tables[0];
            System.Data.DataTable printSummary = ds_pdfData.Tables[1];
            string currentYear = school_year_as_of_fall.ToString() + "-" +
                                    (school_year_as_of_fall + 1).ToString();

            // Removing the two tables here leaves only the extra tables for the loop near the end.
            ds_pdfData.Tables.Remove(printDetail);
            ds_pdfData.Tables.Remove(printSummary);

            //
            // prepare PDF for Write
            //

            Document pdfDoc = new Document(PageSize.LETTER.Rotate());


            // GetTempFileName creates an empty file with a unique name, and the FileStream opens
            // it again for writing the PDF.
            string filename = Path.GetTempFileName();
            FileStream Stream = new FileStream(filename, FileMode.Create);
            // Get instance of the pdf writer using the Document and Filestream objects
            PdfWriter thePDFWriter = PdfWriter.GetInstance(pdfDoc, Stream);
            pdfDoc.Open();

            // save this so you know how big the pdf is
            Rectangle theReportRect = pdfDoc.PageSize;

            // Direct content lets ColumnText place text at absolute positions, which is how every
            // line in this report is laid out.
            PdfContentByte thePDFCanvas = thePDFWriter.DirectContent;

            //-----------------------------------------------
            float leadingmult = 1.2f; // add for more space between lines

            float fTop;
            float fBtm;

            Font theFontH1 = FontFactory.GetFont("Arial");
            Font theFontH2 = FontFactory.GetFont("Arial");
            Font theFontH3 = FontFactory.GetFont("Arial");

            theFontH1.Size = theFontH2.Size = 8;
            theFontH3.Size = 10;
            theFontH2.SetStyle(Font.BOLD);
            theFontH3.SetStyle(Font.BOLD);

            Font fontUsedPlus; // varies depending on a bool in the datatable

            // Descent of the regular 8-point font, computed once and used to shift every text box
            // vertically.
            float fontDescent = theFontH1.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 8);
            // Positions are measured as a drop from the top edge: currentDrop starts at the
            // margin, and boxTop is the drop at which a new page begins. A rotated letter page is
            // 612 points high, so boxTop here is 562.
            float pdfMargin = 50;
            float boxTop = theReportRect.Height - pdfMargin;
            float currentDrop = pdfMargin;

            //Column Properties
            // fontsize
            int fontSize = 8;


            //RowHeight
            float rowHeight = fontSize * 1.3f;

            // column widths in characters
            int PDFColWidthSummary = 190;
            // Widths are counted in characters, not points. The wrapping code compares string
            // length against them, so how wide a full line looks depends on the letters in it.
            int PDFColWidthStu = 64;
            int PDFColWidthError = 100;
            int PDFColWidthCount = 20;
            int PDFColWidthValue = 175;

            // column start / end positions
            int[] PDFColPositions = { 50, 295, 300, 725 };

            // The first line sits one row below the margin: with 8-point text the row height is
            // 10.4, so the title is placed at a drop of 60.4.
            currentDrop += rowHeight;

            // fTop lies fontSize + 3, here 11 points, below fBtm on the page, and both are shifted
            // by the font descent. AddToCanvas uses them as the lower and upper edges of the text
            // box.
            fTop = theReportRect.GetTop(currentDrop + (fontSize + 3)) - fontDescent;
            fBtm = theReportRect.GetTop((currentDrop)) - fontDescent;

            // Title centred across positions 50 to 725. Underscores in reportName become spaces,
            // so Error_Report shows as "Error Report".
            AddToCanvas(thePDFCanvas, currentYear + " " + reportName.Replace('_', ' ') + " - " + districtName,
                            theFontH3, PDFColPositions[0], fTop, PDFColPositions[3], fBtm,
                                leadingmult * (float)Convert.ToDouble(fontSize), "Center");

            Byte[] bytes;

            // Two blank lines between the title and the summary section.
            for (int k = 0; k < 2; k++)
            {
                //Print table Summary Header
                NextPDFLine(ref currentDrop,
                            rowHeight,
                            ref fTop, ref fBtm,
                            fontDescent,
                            fontSize, boxTop,
                            pdfMargin, theReportRect,
                            pdfDoc);
            }

            //-----------------------------------------------
            // Summary Table
            if (printSummary.Rows.Count > 0)
            {
                // An empty header prints nothing and takes no line.
                if (summaryHeader != "")
                {
                    AddToCanvas(thePDFCanvas, summaryHeader,
                        theFontH2, PDFColPositions[0], fTop, PDFColPositions[3], fBtm,
                            leadingmult * (float)Convert.ToDouble(fontSize), "Default");
                    NextPDFLine(ref currentDrop,
                                rowHeight,
                                ref fTop, ref fBtm,
                                fontDescent,
                                fontSize, boxTop,
                                pdfMargin, theReportRect,
                                pdfDoc);
                }

                for (int rw1 = 0; rw1 < printSummary.Rows.Count; rw1++)
                {
                    // The fill colour is set per row and stays in effect until changed: BLUE rows
                    // print blue, other rows use the default fill. The bool cast needs a non-null
                    // flag in every row.
                    if (printSummary.Columns.Contains("BLUE"))
                    {
                        if (((bool)printSummary.Rows[rw1]["BLUE"]) == true)
                            thePDFCanvas.SetColorFill(Color.BLUE);
                        else
                            thePDFCanvas.SetColorFill(new Color(Convert.ToInt32("0xFF000000", 16)));
                    }

                    fontUsedPlus = theFontH1;
                    // BOLD rows, such as each resource type heading, use the bold 8-point font.
                    if (printSummary.Columns.Contains("BOLD") && (((bool)printSummary.Rows[rw1]["BOLD"]) == true))
                        fontUsedPlus = theFontH2;

                    // The summary uses the ref overload, so the drop advances by as many lines as
                    // the wrapped text needs, and a page break can fall inside a row.
                    PrintColumnToPDF(printSummary.Rows[rw1]["ERROR"].ToString().Split('\n'),
                    pdfDoc, theReportRect, thePDFCanvas,
                    fontUsedPlus, fontSize, PDFColWidthSummary, PDFColPositions[0],
                    PDFColPositions[3], ref currentDrop, ref fTop, ref fBtm,
                    leadingmult, rowHeight, fontDescent, boxTop, pdfMargin);
                }

                NextPDFLine(ref currentDrop,
                            rowHeight,
                            ref fTop, ref fBtm,
                            fontDescent,
                            fontSize, boxTop,
                            pdfMargin, theReportRect,
                            pdfDoc);
            }

            //Data
            thePDFCanvas.SetColorFill(new Color(Convert.ToInt32("0xFF000000", 16)));

            // Detail Table
            if (printDetail.Rows.Count > 0)
            {
                if (detailHeader != "")
                {
                    AddToCanvas(thePDFCanvas, detailHeader,
                        theFontH2, PDFColPositions[0], fTop, PDFColPositions[3], fBtm,
                            leadingmult * (float)Convert.ToDouble(fontSize), "Default");
                    NextPDFLine(ref currentDrop,
                                rowHeight,
                                ref fTop, ref fBtm,
                                fontDescent,
                                fontSize, boxTop,
                                pdfMargin, theReportRect,
                                pdfDoc);
                }

                for (int rwX = 0; rwX < printDetail.Rows.Count; rwX++)
                {
                    //break down into columns
                    int[] linesNeeded = { 1, 1 };
                    // Each column needs its wrapped line count plus one, and the row moves to a
                    // new page if the taller column would reach boxTop. Example: a short ERROR_STU
                    // and an ERROR under 100 characters give linesNeeded {2, 2}.
                    linesNeeded[0] += GetLinesNeeded(printDetail.Rows[rwX]["ERROR_STU"].ToString().Split('\n'), PDFColWidthStu);
                    linesNeeded[1] += GetLinesNeeded(printDetail.Rows[rwX]["ERROR"].ToString().Split('\n'), PDFColWidthError);


                    if ((currentDrop + (rowHeight * linesNeeded.Max())) >= boxTop)
                    {
                        //If greater than the current page, feed a new page
                        NewPDFPage(ref currentDrop,
                                rowHeight,
                                ref fTop, ref fBtm,
                                fontDescent,
                                fontSize, pdfMargin,
                                theReportRect, pdfDoc);
                    }

                    // Both columns use the copying overload, so each starts at the same drop and
                    // neither moves currentDrop; the loop below then advances the drop.
                    PrintColumnToPDF(printDetail.Rows[rwX]["ERROR_STU"].ToString().Split('\n'),
                                        pdfDoc, theReportRect, thePDFCanvas,
                                        theFontH1, fontSize, PDFColWidthStu, PDFColPositions[0],
                                        PDFColPositions[1],
                    currentDrop, fTop, fBtm,
                    leadingmult, rowHeight, fontDescent, boxTop, pdfMargin);

                    // The colour is chosen after ERROR_STU is printed, so only the message column
                    // takes the row's blue, and the fill is reset right after.
                    if (printDetail.Columns.Contains("BLUE"))
                    {
                        if (((bool)printDetail.Rows[rwX]["BLUE"]) == true)
                            thePDFCanvas.SetColorFill(Color.BLUE);
                        else
                            thePDFCanvas.SetColorFill(new Color(Convert.ToInt32("0xFF000000", 16)));
                    }

                    PrintColumnToPDF(printDetail.Rows[rwX]["ERROR"].ToString().Split('\n'),
                                        pdfDoc, theReportRect, thePDFCanvas,
                                        theFontH1, fontSize, PDFColWidthError,
                                        PDFColPositions[2],// start
                                        PDFColPositions[3],//end
                                        currentDrop, fTop, fBtm,
                    leadingmult, rowHeight, fontDescent, boxTop, pdfMargin);

                    thePDFCanvas.SetColorFill(new Color(Convert.ToInt32("0xFF000000", 16)));

                    // Advances by the taller column's count plus two. With linesNeeded {2, 2}, the
                    // drop moves four lines, 41.6 points.
                    for (int z = 0; z < (linesNeeded.Max() + 2); z++)
                    {
                        NextPDFLine(ref currentDrop,
                                    rowHeight,
                                    ref fTop, ref fBtm,
                                    fontDescent,
                                    fontSize, boxTop,
                                    pdfMargin, theReportRect,
                                    pdfDoc);
                    }
                }
            }

            // Every table still in the data set is printed as a headed list. Each must have
            // columns named Count and Value, and the heading comes from the first row's Header
            // when that column exists, otherwise from the fixed default.
            for (int n = 0; n < ds_pdfData.Tables.Count; n++)
            {
                DataTable node = ds_pdfData.Tables[n];

                if (node.Rows.Count > 0)
                {

                    string tableheader = "RalvoBex Student";
                    if (node.Columns.Contains("Header"))
                    {
                        tableheader = node.Rows[0]["Header"].ToString();
                    }


                    AddToCanvas(thePDFCanvas, tableheader,
                        theFontH2, PDFColPositions[0], fTop, PDFColPositions[3], fBtm,
                            leadingmult * (float)Convert.ToDouble(fontSize), "Default");

                    // Print the header for our custom node.
                    NextPDFLine(ref currentDrop,
                                rowHeight,
                                ref fTop,
                                ref fBtm,
                                fontDescent,
                                fontSize,
                                boxTop,
                                pdfMargin,
                                theReportRect,
                                pdfDoc);

                    for (int rw = 0; rw < node.Rows.Count; rw++)
                    {
                        //break down into columns
                        int[] linesNeeded = new int[2];
                        // Here the line counts start at 0, not 1 as for detail rows.
                        linesNeeded[0] = GetLinesNeeded(node.Rows[rw]["Count"].ToString().Split('\n'), PDFColWidthCount);
                        linesNeeded[1] = GetLinesNeeded(node.Rows[rw]["Value"].ToString().Split('\n'), PDFColWidthValue);


                        if ((currentDrop + (rowHeight * linesNeeded.Max())) >= boxTop)
                        {
                            //If greater than the current page, feed a new page
                            NewPDFPage(ref currentDrop,
                                    rowHeight,
                                    ref fTop, ref fBtm,
                                    fontDescent,
                                    fontSize, pdfMargin,
                                    theReportRect, pdfDoc);
                        }

                        // Write the count
                        PrintColumnToPDF(node.Rows[rw]["Count"].ToString().Split('\n'),
                                            pdfDoc, theReportRect, thePDFCanvas,
                                            theFontH1, fontSize, PDFColWidthCount, PDFColPositions[0],
                                            PDFColPositions[0] + 20,
                                            ref currentDrop, ref fTop, ref fBtm,
                                            leadingmult, rowHeight, fontDescent, boxTop, pdfMargin);

                        // Write the value
                        PrintColumnToPDF(node.Rows[rw]["Value"].ToString().Split('\n'),
                                            pdfDoc, theReportRect, thePDFCanvas,
                                            theFontH1, fontSize, PDFColWidthValue,
                                            PDFColPositions[0] + 25,// start
                                            PDFColPositions[3],//end
                                            ref currentDrop, ref fTop, ref fBtm,
                                            leadingmult, rowHeight, fontDescent, boxTop, pdfMargin);

                        // After both columns are written, the drop moves on by the taller column's
                        // count plus two lines.
                        for (int z = 0; z < (linesNeeded.Max() + 2); z++)
                        {
                            NextPDFLine(ref currentDrop,
                                        rowHeight,
                                        ref fTop, ref fBtm,
                                        fontDescent,
                                        fontSize, boxTop,
                                        pdfMargin, theReportRect,
                                        pdfDoc);
                        }
                    }


                }
            }


            // Closing the document writes the end of the PDF; the file is complete for
            // ReadAllBytes only after this.
            pdfDoc.Close();

            // Create a byte array that holds our final PDF
            bytes = File.ReadAllBytes(filename);

            // The response is cleared and replaced by the PDF as an attachment named
            // reportName.pdf. Response.End then ends the request, so code after this call in the
            // same request does not run.
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.Buffer = true;
            HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + reportName + ".pdf");
            HttpContext.Current.Response.ContentType = "application/pdf";

            HttpContext.Current.Response.BinaryWrite(bytes);
            HttpContext.Current.Response.Flush();
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Same flow as PrintSummaryPDF, with a 15-point margin and six detail columns: ERROR_STU,
        /// ERROR, RESOURCE_TYPE, JSON_SENT, TIMESTAMP and a run-time block built from the timing
        /// columns. Title and headings span positions 15 to 681, and the run-time column sits at
        /// 683 to 777. On the rotated letter page boxTop is 612 - 15 = 597.
        /// </summary>
        public static void PrintDetailPDF(System.Data.DataSet ds_pdfData, string summaryHeader, string detailHeader, string districtName, int school_year_as_of_fall, string reportName = "Error_Report")
        {
            System.Data.DataTable printDetail = ds_pdfData.Tables[0];
            System.Data.DataTable printSummary = ds_pdfData.Tables[1];
            string currentYear = school_year_as_of_fall.ToString() + "-" +
                                    (school_year_as_of_fall + 1).ToString();

            ds_pdfData.Tables.Remove(printDetail);
            ds_pdfData.Tables.Remove(printSummary);

            //
            // prepare PDF for Write
            //

            Document pdfDoc = new Document(PageSize.LETTER.Rotate());


            string filename = Path.GetTempFileName();
            FileStream Stream = new FileStream(filename, FileMode.Create);
            // Get instance of the pdf writer using the Document and Filestream objects
            PdfWriter thePDFWriter = PdfWriter.GetInstance(pdfDoc, Stream);
            pdfDoc.Open();

            // save this so you know how big the pdf is
            Rectangle theReportRect = pdfDoc.PageSize;

            PdfContentByte thePDFCanvas = thePDFWriter.DirectContent;

            //-----------------------------------------------
            float leadingmult = 1.2f; // add for more space between lines

            float fTop;
            float fBtm;

            Font theFontH1 = FontFactory.GetFont("Arial");
            Font theFontH2 = FontFactory.GetFont("Arial");
            Font theFontH3 = FontFactory.GetFont("Arial");

            theFontH1.Size = theFontH2.Size = 8;
            theFontH3.Size = 10;
            theFontH2.SetStyle(Font.BOLD);
            theFontH3.SetStyle(Font.BOLD);

            Font fontUsedPlus; // varies depending on a bool in the datatable

            float fontDescent = theFontH1.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 8);
            // The 15-point margin leaves room for six columns across the 792-point page width; the
            // last column ends at 777.
            float pdfMargin = 15;
            float boxTop = theReportRect.Height - pdfMargin;
            float currentDrop = pdfMargin;

            //Column Properties
            // fontsize
            int fontSize = 8;


            //RowHeight
            float rowHeight = fontSize * 1.3f;

            // column widths in characters
            int PDFColWidthSummary = 190;
            int PDFColWidthNarrow = 27;     // ERROR_STU, ERROR and RESOURCE_TYPE
            int PDFColWidthJson = 67;       // JSON_SENT
            int PDFColWidthTimestamp = 15;  // TIMESTAMP
            int PDFColWidthSmall = 20;      // run times and counts
            int PDFColWidthValue = 175;

            // column start / end positions
            int[] PDFColPositions = { 15, 135, 137, 257, 262, 382, 384, 631, 633, 681, 683, 777 };

            currentDrop += rowHeight;

            fTop = theReportRect.GetTop(currentDrop + (fontSize + 3)) - fontDescent;
            fBtm = theReportRect.GetTop((currentDrop)) - fontDescent;

            // The title is centred over positions 15 to 681, not over the whole page width.
            AddToCanvas(thePDFCanvas, currentYear + " " + reportName.Replace('_', ' ') + " - " + districtName,
                            theFontH3, PDFColPositions[0], fTop, PDFColPositions[9], fBtm,
                                leadingmult * (float)Convert.ToDouble(fontSize), "Center");

            Byte[] bytes;

            for (int k = 0; k < 2; k++)
            {
                //Print table Summary Header
                NextPDFLine(ref currentDrop,
                            rowHeight,
                            ref fTop, ref fBtm,
                            fontDescent,
                            fontSize, boxTop,
                            pdfMargin, theReportRect,
                            pdfDoc);
            }

            //-----------------------------------------------
            // Summary Table
            if (printSummary.Rows.Count > 0)
            {
                if(summaryHeader != "")
                {
                    AddToCanvas(thePDFCanvas, summaryHeader,
                        theFontH2, PDFColPositions[0], fTop, PDFColPositions[9], fBtm,
                            leadingmult * (float)Convert.ToDouble(fontSize), "Default");
                    NextPDFLine(ref currentDrop,
                                rowHeight,
                                ref fTop, ref fBtm,
                                fontDescent,
                                fontSize, boxTop,
                                pdfMargin, theReportRect,
                                pdfDoc);
                }

                for (int rw1 = 0; rw1 < printSummary.Rows.Count; rw1++)
                {
                    if (printSummary.Columns.Contains("BLUE"))
                    {
                        if (((bool)printSummary.Rows[rw1]["BLUE"]) == true)
                            thePDFCanvas.SetColorFill(Color.BLUE);
                        else
                            thePDFCanvas.SetColorFill(new Color(Convert.ToInt32("0xFF000000", 16)));
                    }

                    fontUsedPlus = theFontH1;
                    if (printSummary.Columns.Contains("BOLD") && (((bool)printSummary.Rows[rw1]["BOLD"]) == true))
                        fontUsedPlus = theFontH2;

                    PrintColumnToPDF(printSummary.Rows[rw1]["ERROR"].ToString().Split('\n'),
                    pdfDoc, theReportRect, thePDFCanvas,
                    fontUsedPlus, fontSize, PDFColWidthSummary, PDFColPositions[0],
                    PDFColPositions[9], ref currentDrop, ref fTop, ref fBtm,
                    leadingmult, rowHeight, fontDescent, boxTop, pdfMargin);
                }

                NextPDFLine(ref currentDrop,
                            rowHeight,
                            ref fTop, ref fBtm,
                            fontDescent,
                            fontSize, boxTop,
                            pdfMargin, theReportRect,
                            pdfDoc);
            }
            //Data
            thePDFCanvas.SetColorFill(new Color(Convert.ToInt32("0xFF000000", 16)));

            // Detail Table

            if (printDetail.Rows.Count > 0)
            {
                if(detailHeader != "")
                {
                    AddToCanvas(thePDFCanvas, detailHeader,
                        theFontH2, PDFColPositions[0], fTop, PDFColPositions[9], fBtm,
                            leadingmult * (float)Convert.ToDouble(fontSize), "Default");
                    NextPDFLine(ref currentDrop,
                                rowHeight,
                                ref fTop, ref fBtm,
                                fontDescent,
                                fontSize, boxTop,
                                pdfMargin, theReportRect,
                                pdfDoc);
                }
                for (int rwX = 0; rwX < printDetail.Rows.Count; rwX++)
                {
                    //break down into columns
                    int[] linesNeeded = { 1, 1, 1, 1, 1, 1};
                    // The run-time block is one string with a line per value. Its trailing newline
                    // gives a fifth, empty element after Split, which also takes a line. With
                    // short values each element fits in 20 characters, so linesNeeded[5] is 1 + 5
                    // = 6.
                    string rTString = "API_Run: "+printDetail.Rows[rwX]["API_RunDuration"].ToString() +
                                        "\nZENRETIX_Run: " + printDetail.Rows[rwX]["ZENRETIX_RunDuration"].ToString() +
                                        "\nRetries: " + printDetail.Rows[rwX]["RetriesInvoked"].ToString() +
                                        "\nStatusCodes: " + printDetail.Rows[rwX]["HttpStatusCodes"].ToString() + "\n";

                    linesNeeded[0] += GetLinesNeeded(printDetail.Rows[rwX]["ERROR_STU"].ToString().Split('\n'), PDFColWidthNarrow);
                    linesNeeded[1] += GetLinesNeeded(printDetail.Rows[rwX]["ERROR"].ToString().Split('\n'), PDFColWidthNarrow);
                    linesNeeded[2] += GetLinesNeeded(printDetail.Rows[rwX]["RESOURCE_TYPE"].ToString().Split('\n'), PDFColWidthNarrow);
                    linesNeeded[3] += GetLinesNeeded(printDetail.Rows[rwX]["JSON_SENT"].ToString().Split('\n'), PDFColWidthJson);
                    linesNeeded[4] += GetLinesNeeded(printDetail.Rows[rwX]["TIMESTAMP"].ToString().Split('\n'), PDFColWidthTimestamp);
                    linesNeeded[5] += GetLinesNeeded(rTString.Split('\n'), PDFColWidthSmall);


                    // The run-time column always needs at least six lines, so each detail row
                    // advances at least eight lines, about 83 points at 10.4 per line.
                    if ((currentDrop + (rowHeight * linesNeeded.Max())) >= boxTop)
                    {
                        //If greater than the current page, feed a new page
                        NewPDFPage(ref currentDrop,
                                rowHeight,
                                ref fTop, ref fBtm,
                                fontDescent,
                                fontSize, pdfMargin,
                                theReportRect, pdfDoc);
                    }

                    // All six columns use the copying overload, so each begins at the row's
                    // starting drop.
                    PrintColumnToPDF(printDetail.Rows[rwX]["ERROR_STU"].ToString().Split('\n'),
                                        pdfDoc, theReportRect, thePDFCanvas,
                                        theFontH1, fontSize, PDFColWidthNarrow, PDFColPositions[0],
                                        PDFColPositions[1],
                    currentDrop, fTop, fBtm,
                    leadingmult, rowHeight, fontDescent, boxTop, pdfMargin);

                    // As in the summary report, only the ERROR column takes the row's blue.
                    if (printDetail.Columns.Contains("BLUE"))
                    {
                        if (((bool)printDetail.Rows[rwX]["BLUE"]) == true)
                            thePDFCanvas.SetColorFill(Color.BLUE);
                        else
                            thePDFCanvas.SetColorFill(new Color(Convert.ToInt32("0xFF000000", 16)));
                    }

                    PrintColumnToPDF(printDetail.Rows[rwX]["ERROR"].ToString().Split('\n'),
                                        pdfDoc, theReportRect, thePDFCanvas,
                                        theFontH1, fontSize, PDFColWidthNarrow,
                                        PDFColPositions[2],// start
                                        PDFColPositions[3],//end
                                        currentDrop, fTop, fBtm,
                    leadingmult, rowHeight, fontDescent, boxTop, pdfMargin);

                    // Reset so RESOURCE_TYPE, JSON_SENT, TIMESTAMP and the run times print in the
                    // default fill.
                    thePDFCanvas.SetColorFill(new Color(Convert.ToInt32("0xFF000000", 16)));

                    PrintColumnToPDF(printDetail.Rows[rwX]["RESOURCE_TYPE"].ToString().Split('\n'),
                                        pdfDoc, theReportRect, thePDFCanvas,
                                        theFontH1, fontSize, PDFColWidthNarrow,
                                        PDFColPositions[4],// start
                                        PDFColPositions[5],//end
                                        currentDrop, fTop, fBtm,
                    leadingmult, rowHeight, fontDescent, boxTop, pdfMargin);

                    PrintColumnToPDF(printDetail.Rows[rwX]["JSON_SENT"].ToString().Split('\n'),
                                        pdfDoc, theReportRect, thePDFCanvas,
                                        theFontH1, fontSize, PDFColWidthJson,
                                        PDFColPositions[6],// start
                                        PDFColPositions[7],//end
                                        currentDrop, fTop, fBtm,
                    leadingmult, rowHeight, fontDescent, boxTop, pdfMargin);

                    PrintColumnToPDF(printDetail.Rows[rwX]["TIMESTAMP"].ToString().Split('\n'),
                                        pdfDoc, theReportRect, thePDFCanvas,
                                        theFontH1, fontSize, PDFColWidthTimestamp,
                                        PDFColPositions[8],// start
                                        PDFColPositions[9], //end
                                        currentDrop, fTop, fBtm,
                    leadingmult, rowHeight, fontDescent, boxTop, pdfMargin);

                    // The run-time block is wrapped at the 20-character small width like any other
                    // column.
                    PrintColumnToPDF(rTString.Split('\n'),
                                        pdfDoc, theReportRect, thePDFCanvas,
                                        theFontH1, fontSize, PDFColWidthSmall,
                                        PDFColPositions[10],// start
                                        PDFColPositions[11], //end
                                        currentDrop, fTop, fBtm,
                    leadingmult, rowHeight, fontDescent, boxTop, pdfMargin);

                    for (int z = 0; z < (linesNeeded.Max() + 2); z++)
                    {
                        NextPDFLine(ref currentDrop,
                                    rowHeight,
                                    ref fTop, ref fBtm,
                                    fontDescent,
                                    fontSize, boxTop,
                                    pdfMargin, theReportRect,
                                    pdfDoc);
                    }
                }

                // One more blank line after the whole detail listing, before any extra tables.
                NextPDFLine(ref currentDrop,
                                rowHeight,
                                ref fTop, ref fBtm,
                                fontDescent,
                                fontSize, boxTop,
                                pdfMargin, theReportRect,
                                pdfDoc);
            }
            // Extra tables are printed as in PrintSummaryPDF, except that both columns here use
            // the copying overload and start at the same drop.
            for (int n = 0; n < ds_pdfData.Tables.Count; n++)
            {
                DataTable node = ds_pdfData.Tables[n];

                if (node.Rows.Count > 0)
                {

                    string tableheader = "RalvoBex Student";
                    if (node.Columns.Contains("Header"))
                    {
                        tableheader = node.Rows[0]["Header"].ToString();
                    }


                    AddToCanvas(thePDFCanvas, tableheader,
                        theFontH2, PDFColPositions[0], fTop, PDFColPositions[9], fBtm,
                            leadingmult * (float)Convert.ToDouble(fontSize), "Default");

                    // Print the header for our custom node.
                    NextPDFLine(ref currentDrop,
                                rowHeight,
                                ref fTop,
                                ref fBtm,
                                fontDescent,
                                fontSize,
                                boxTop,
                                pdfMargin,
                                theReportRect,
                                pdfDoc);

                    for (int rw = 0; rw < node.Rows.Count; rw++)
                    {
                        //break down into columns
                        int[] linesNeeded = new int[2];
                        // Counts are wrapped at the 20-character small width in this report.
                        linesNeeded[0] = GetLinesNeeded(node.Rows[rw]["Count"].ToString().Split('\n'), PDFColWidthSmall);
                        linesNeeded[1] = GetLinesNeeded(node.Rows[rw]["Value"].ToString().Split('\n'), PDFColWidthValue);


                        if ((currentDrop + (rowHeight * linesNeeded.Max())) >= boxTop)
                        {
                            //If greater than the current page, feed a new page
                            NewPDFPage(ref currentDrop,
                                    rowHeight,
                                    ref fTop, ref fBtm,
                                    fontDescent,
                                    fontSize, pdfMargin,
                                    theReportRect, pdfDoc);
                        }

                        // Write the count
                        PrintColumnToPDF(node.Rows[rw]["Count"].ToString().Split('\n'),
                                            pdfDoc, theReportRect, thePDFCanvas,
                                            theFontH1, fontSize, PDFColWidthSmall, PDFColPositions[0],
                                            PDFColPositions[0] + 20,
                                            currentDrop, fTop, fBtm,
                                            leadingmult, rowHeight, fontDescent, boxTop, pdfMargin);

                        // Write the value
                        PrintColumnToPDF(node.Rows[rw]["Value"].ToString().Split('\n'),
                                            pdfDoc, theReportRect, thePDFCanvas,
                                            theFontH1, fontSize, PDFColWidthValue,
                                            PDFColPositions[0] + 25,// start
                                            PDFColPositions[9],//end
                                            currentDrop, fTop, fBtm,
                                            leadingmult, rowHeight, fontDescent, boxTop, pdfMargin);

                        for (int z = 0; z < (linesNeeded.Max() + 2); z++)
                        {
                            NextPDFLine(ref currentDrop,
                                        rowHeight,
                                        ref fTop, ref fBtm,
                                        fontDescent,
                                        fontSize, boxTop,
                                        pdfMargin, theReportRect,
                                        pdfDoc);
                        }
                    }


                }
            }


            pdfDoc.Close();

            // Create a byte array that holds our final PDF
            bytes = File.ReadAllBytes(filename);

            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.Buffer = true;
            HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + reportName + ".pdf");
            HttpContext.Current.Response.ContentType = "application/pdf";

            HttpContext.Current.Response.BinaryWrite(bytes);
            HttpContext.Current.Response.Flush();
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Predicts how many printed lines PrintColumnToPDF will use for the same text and width,
        /// so a row can move to a new page before printing starts. Each array element counts one
        /// line. A longer element is split on spaces and adds a line each time the words exceed the
        /// width. Example with width 10 and "aaaa bbbb cccc": the third word pushes past 10, adding
        /// one line, so the result is 2.
        /// </summary>
        protected static int GetLinesNeeded(string[] textArray, int colWidth)
        {
            int linesNeeded = 0;
            string tempString = "";
            string tempString2 = "";

            for (int i = 0; i < textArray.Length; i++)
            {
                string theText = textArray[i];
                if (theText.Length > colWidth)
                {
                    string[] tempText = theText.Split(' ');
                    for (int j = 0; j < tempText.Length; j++)
                    {
                        tempString += tempText[j] + " ";
                        if (tempString.Length > colWidth)
                        {
                            if (tempString2.Length > 0)
                            {
                                linesNeeded++;
                            }

                            // The overflowing word starts the next line. A word longer than the
                            // width adds a line for every colWidth - 1 characters cut off, the
                            // same piece size PrintColumnToPDF uses for its hyphenated parts.
                            tempString2 = tempString = tempText[j] + " ";

                            while (tempString2.Length > colWidth)
                            {
                                tempString2 = tempString2.Substring(colWidth - 1);
                                linesNeeded++;
                            }
                        }
                        else
                        {
                            tempString2 += tempText[j] + " ";
                        }
                    }
                }

                // Every element adds one line at the end, so an empty element still counts as one.
                // Split always yields at least one element, so text passed through Split never
                // counts below 1.
                linesNeeded++;
            }

            return linesNeeded;
        }

        /// <summary>
        /// Lets several columns of one row start at the same drop; the caller then advances the
        /// drop itself, using the counts from GetLinesNeeded.
        /// </summary>
        protected static void PrintColumnToPDF(string[] textArray,
                                                Document document, Rectangle pageSize, PdfContentByte canvas,
                                                Font font, int fontsize, int colWidth, int colStart, int colEnd,
                                                float currdrop, float fTop, float fBtm,
                                                float leadingMult, float linespc, float descent, float bottomPage, float topPage)
        {
            // the position values are copied so the caller's values are left unchanged
            PrintColumnToPDF(textArray,
                                document, pageSize, canvas,
                                font, fontsize, colWidth, colStart, colEnd, ref currdrop, ref fTop, ref fBtm,
                                leadingMult, linespc, descent, bottomPage, topPage);
        }
        /// <summary>
        /// Writes text line by line into a fixed column, advancing the drop after each line.
        /// Elements no longer than colWidth print whole. Longer ones are filled word by word, and a
        /// word wider than the column is cut into hyphen-ended pieces. Example with width 10 and
        /// "aaaa bbbb cccc": the third word overflows, so "aaaa bbbb" prints and "cccc" follows on
        /// the next line.
        /// </summary>
        protected static void PrintColumnToPDF(string[] textArray,
                                                Document document, Rectangle pageSize, PdfContentByte canvas,
                                                Font font, int fontsize, int colWidth, int colStart, int colEnd,
                                                ref float currdrop, ref float fTop, ref float fBtm,
                                                float leadingMult, float linespc, float descent, float bottomPage, float topPage)
        {
            string tempString = "";
            string tempString2 = "";


            for (int i = 0; i < textArray.Length; i++)
            {
                string theText = textArray[i];
                if (theText.Length > colWidth)
                {
                    string[] tempText = theText.Split(' ');
                    for (int j = 0; j < tempText.Length; j++)
                    {
                        // tempString2 holds the words tried so far, including the current one;
                        // tempString holds what fits and is printed when the next word overflows.
                        tempString2 += tempText[j] + " ";
                        theText = tempString2;
                        if (theText.Length > colWidth)
                        {
                            if (tempString.Length > 0)
                            {//keep and pass anything over our length back to tempstring2, but first dump existing tempstring into pdf
                                AddToCanvas(canvas, tempString.TrimEnd(),
                                                    font, colStart, fTop, colEnd, fBtm,
                                                    leadingMult * (float)Convert.ToDouble(fontsize), "Default");

                                NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
                            }

                            // The overflowing word starts the new line in both buffers.
                            tempString2 = tempString = tempText[j] + " ";

                            // A word wider than the column prints in pieces of colWidth - 1
                            // characters plus a hyphen. Example with width 10 and a 25-letter
                            // word: with its trailing space it is 26 long, so two 9-letter pieces
                            // print, and the last 7 letters stay in the buffer.
                            while (tempString.Length > colWidth)
                            {
                                string lastBitOfTempString = tempString.Substring(0, colWidth - 1) + "-";
                                tempString = tempString.Substring(colWidth - 1);
                                AddToCanvas(canvas, lastBitOfTempString.TrimEnd(),
                                                            font, colStart, fTop, colEnd, fBtm,
                                                            leadingMult * (float)Convert.ToDouble(fontsize), "Default");
                                NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);
                            }
                        }
                        else
                        {
                            tempString += tempText[j] + " ";
                        }
                    }
                }
                else
                {
                    // Short elements are printed whole; an empty element prints nothing but still
                    // advances one line.
                    tempString = theText;
                }



                // Prints what is left in the buffer and moves to the next line, so every element
                // ends with exactly one advance here.
                AddToCanvas(canvas, tempString.TrimEnd(),
                                    font, colStart, fTop, colEnd, fBtm,
                                    leadingMult * (float)Convert.ToDouble(fontsize), "Default");
                NextPDFLine(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, bottomPage, topPage, pageSize, document);

                // Both buffers are cleared so the next element starts on a fresh line.
                tempString = "";
                tempString2 = "";
            }
        }

        /// <summary>
        /// Places one phrase in a ColumnText box bounded by lft and rgt and the two vertical
        /// values, and renders it at once. Empty text is skipped, so blank spacer rows draw
        /// nothing. Go writes as much of the phrase as fits in the box.
        /// </summary>
        protected static void AddToCanvas(PdfContentByte canvas, string theText, Font font, float lft, float top, float rgt, float btm, float leading, string strAlign)
        {
            if (theText != "")
            {
                ColumnText theCol = new ColumnText(canvas);
                theCol.SetSimpleColumn(new Phrase(theText, font), lft, top, rgt, btm, leading, GetElementAlignment(strAlign));
                theCol.Go();
            }
        }

        /// <summary>
        /// Matches "Right" and "Center" exactly, letter case included; anything else, such as
        /// "Default", aligns left.
        /// </summary>
        protected static int GetElementAlignment(string fontAlignment)
        {
            switch (fontAlignment)
            {
                case "Right":
                    return Element.ALIGN_RIGHT;
                case "Center":
                    return Element.ALIGN_CENTER;
                default:
                    return Element.ALIGN_LEFT;
            }
        }

        /// <summary>
        /// Moves the drop down one line and recomputes the text box for it. When the drop reaches
        /// the limit, a new page starts instead. Callers pass boxTop as bottom and the margin as
        /// top. Example in the summary report: a drop of 555 becomes 565.4, past boxTop 562, so a
        /// new page begins.
        /// </summary>
        protected static void NextPDFLine(ref float currdrop, float linespc, ref float fTop, ref float fBtm, float descent, int fontsize, float bottom, float top, Rectangle pageSize, Document document)
        {
            currdrop = currdrop + linespc;

            fTop = pageSize.GetTop(currdrop + (fontsize + 3)) - descent;
            fBtm = pageSize.GetTop((float)(currdrop)) - descent;

            if (currdrop >= bottom)
            {
                NewPDFPage(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, top, pageSize, document);
            }
        }

        /// <summary>
        /// Starts a new page and puts the drop one line below the margin, where the first page's
        /// title sat, so in the summary report the next line lands at 50 + 10.4 = 60.4.
        /// </summary>
        protected static void NewPDFPage(ref float currdrop, float linespc, ref float fTop, ref float fBtm, float descent, int fontsize, float top, Rectangle pageSize, Document document)
        {
            currdrop = top;

            // NewPage is iTextSharp's page break; later ColumnText output on this canvas goes onto
            // the new page.
            document.NewPage();
            currdrop = currdrop + linespc;

            fTop = pageSize.GetTop(currdrop + (fontsize + 3)) - descent;
            fBtm = pageSize.GetTop((float)(currdrop)) - descent;
        }

        /// <summary>
        /// Reduces every table that has a JSON_SENT column to that column alone, merges them into
        /// one table and hands it to the text export through session state. The column removal
        /// changes the tables in the caller's data set. Tables without JSON_SENT are left as they
        /// are and are not exported.
        /// </summary>
        public static void CreateDetailJSONFile(System.Data.DataSet ds_details, System.Web.SessionState.HttpSessionState session, short school_year_as_of_fall, string reportName)
        {
            // create a new data table for the json file...
            System.Data.DataTable dt_unpivot = new System.Data.DataTable();
            foreach (System.Data.DataTable dt_node in ds_details.Tables)
            {
                if (dt_node.Columns.Contains("JSON_SENT"))
                {
                    // Walks the columns from the end so RemoveAt does not shift the indexes still
                    // to be visited.
                    for (int n = dt_node.Columns.Count - 1; n >= 0; n--)
                    {
                        if (dt_node.Columns[n].ColumnName != "JSON_SENT")
                        {
                            dt_node.Columns.RemoveAt(n);
                        }
                    }
                    dt_node.AcceptChanges();
                    // The first merge brings the JSON_SENT column into the empty table; later
                    // merges append rows under the same column name.
                    dt_unpivot.Merge(dt_node);
                }
            }
            



            // A header row count of 0, the table, the file name and an empty delimiter are placed
            // in the session just before the export call, which takes no arguments. A report name
            // Run gives a file named from the fall year, an underscore and Run.json.
            session["ExportFileHeaderRowCount"] = "0";
            session["ExportFileDataTable"] = dt_unpivot;
            session["ExportFileName"] = school_year_as_of_fall.ToString() + "_" + reportName + ".json";
            session["ExportFileDelimiter"] = "";

            PrireTia.Common.ExportFile_To_Text();
        }

    }
}
