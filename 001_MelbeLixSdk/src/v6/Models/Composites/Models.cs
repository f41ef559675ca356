// Models the API classes name and no file of the first commit declares. A model has only
// the properties that code reads or sets; JSON names are camelCase as the API uses them.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace MelbeLix.Sdk.v6.Models.Composites
{
    /// <summary>
    /// The [DataContract] attribute switches Json.NET to opt-in member serialization, so only
    /// members marked [DataMember] or [JsonProperty] take part. With no members at all, Json.NET
    /// writes an instance as {} and DataContractSerializer writes an element with no children.
    /// </summary>
    [DataContract]
    public class EdfixcrdcAlternativeStatusDescriptor
    {
    }

    /// <summary>
    /// Reading a JSON object into this type succeeds under Json.NET's default
    /// MissingMemberHandling.Ignore but keeps nothing. An input with three fields gives a bare
    /// instance, and all three values are dropped.
    /// </summary>
    [DataContract]
    public class EdfixcrdcCommunityProviderLocation
    {
    }

    /// <summary>
    /// No constructor is declared, so the compiler supplies a public parameterless one. Json.NET
    /// calls that constructor to create the instance before it would fill any members.
    /// </summary>
    [DataContract]
    public class EdfixcrdcMeetingDayDescriptor
    {
    }

    /// <summary>
    /// A property added here must carry [DataMember] to be read or written at all. Under the opt-in
    /// rule the attribute turns on, a plain public auto-property is skipped in both directions.
    /// </summary>
    [DataContract]
    public class EdfixcrdcProgramCostDescriptor
    {
    }

    /// <summary>
    /// A bare [DataMember] without a Name makes the JSON key equal the C# member name. For example,
    /// a property named Value would be written as "Value", not "value", unless the serializer
    /// settings supply a naming strategy.
    /// </summary>
    [DataContract]
    public class EdfixcrdcRestraintCategoryDescriptor
    {
    }

    /// <summary>
    /// Equals and GetHashCode are not overridden, so equality is by reference only. Two instances
    /// read from identical JSON compare unequal with == and take separate slots in a HashSet.
    /// </summary>
    [DataContract]
    public class EdfixcrdcStudentClassGroupAssociation
    {
    }

    /// <summary>
    /// The class is not sealed, so it can be subclassed. DataContractAttribute is declared with
    /// Inherited set to false, so reflection on a subclass does not report this attribute for it.
    /// </summary>
    [DataContract]
    public class EdfixcrdcUngradedDetailDescriptor
    {
    }

    /// <summary>
    /// Extensions has no TrackedChanges counterpart among the types in this namespace, unlike most
    /// names around it. Like them it declares no members, so any JSON read into it yields an empty
    /// instance.
    /// </summary>
    [DataContract]
    public class Extensions
    {
    }

    /// <summary>
    /// An instance holds no fields and so has no state to change. When it is only serialized,
    /// swapping one instance for another makes no observable difference.
    /// </summary>
    [DataContract]
    public class NeDualCreditDescriptor
    {
    }

    /// <summary>
    /// Json.NET accepts only a JSON object or null for an object contract like this one. A JSON
    /// array or a bare string throws JsonSerializationException, and a JSON null yields a null
    /// reference rather than an instance.
    /// </summary>
    [DataContract]
    public class NeEarlyLearningSettingDescriptor
    {
    }

    /// <summary>
    /// Under opt-in, members without [DataMember] are already left out. Putting [IgnoreDataMember]
    /// on such an unmarked member changes nothing in the output.
    /// </summary>
    [DataContract]
    public class NeImmigrantIndicatorDescriptor
    {
    }

    /// <summary>
    /// This type lives in MelbeLix.Sdk.v6.Models.Composites, so code in the ChangeQueries namespace
    /// must import it or fully qualify it. The two namespaces here declare no type names in common.
    /// </summary>
    [DataContract]
    public class NePlacementTypeDescriptor
    {
    }

    /// <summary>
    /// Json.NET maps [DataMember(IsRequired = true)] to Required.AllowNull. On a member added here,
    /// an absent field would then throw on read, while an explicit null would still pass.
    /// </summary>
    [DataContract]
    public class NePositionTitleDescriptor
    {
    }

    /// <summary>
    /// Setting EmitDefaultValue to false on an added [DataMember] makes both serializers skip a
    /// member holding its type default. For example, an int of 0 or a null string would not appear
    /// in the output.
    /// </summary>
    [DataContract]
    public class NeSectionDeliveryDescriptor
    {
    }

    /// <summary>
    /// No Name is given on the attribute, so DataContractSerializer uses the class name as the data
    /// contract name. Renaming the class therefore changes the element name that serializer writes
    /// and expects.
    /// </summary>
    [DataContract]
    public class NeSpecialEducationProgramDescriptor
    {
    }

    /// <summary>
    /// Both TrackedChangesNeStudentEarlyLearningProgramAssociationDelete and its KeyChange type
    /// appear below, and all three types are empty. Their JSON is identical ({}), so only the CLR
    /// type chosen at read time tells them apart.
    /// </summary>
    [DataContract]
    public class NeStudentEarlyLearningProgramAssociation
    {
    }

    /// <summary>
    /// NeUnilateralRemovalDescriptor is the last Ne-prefixed type. RalvoBex types follow it because
    /// ordinal comparison puts 'N' before 'R'.
    /// </summary>
    [DataContract]
    public class NeUnilateralRemovalDescriptor
    {
    }

    /// <summary>
    /// The RalvoBex block runs from here to RalvoBexXLearningModalityModalityTypeDescriptor in
    /// ordinal name order. A new type placed by that rule keeps its Delete and KeyChange partners
    /// easy to find further down.
    /// </summary>
    [DataContract]
    public class RalvoBexAbsenceEventCategoryDescriptor
    {
    }

    [DataContract]
    public class RalvoBexAcademicHonorCategoryDescriptor
    {
    }

    [DataContract]
    public class RalvoBexAccountTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexAccountabilityRating
    {
    }

    [DataContract]
    public class RalvoBexAchievementCategoryDescriptor
    {
    }

    [DataContract]
    public class RalvoBexAdditionalCreditTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexAddressTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexAdministrationEnvironmentDescriptor
    {
    }

    [DataContract]
    public class RalvoBexAdministrativeFundingControlDescriptor
    {
    }

    [DataContract]
    public class RalvoBexAncestryEthnicOriginDescriptor
    {
    }

    [DataContract]
    public class RalvoBexAssessmentCategoryDescriptor
    {
    }

    /// <summary>
    /// RalvoBexAssessmentItem comes before RalvoBexAssessmentItemCategoryDescriptor because a name
    /// that is a prefix of another sorts first in ordinal order.
    /// </summary>
    [DataContract]
    public class RalvoBexAssessmentItem
    {
    }

    [DataContract]
    public class RalvoBexAssessmentItemCategoryDescriptor
    {
    }

    [DataContract]
    public class RalvoBexAssessmentItemResultDescriptor
    {
    }

    [DataContract]
    public class RalvoBexAssessmentPeriodDescriptor
    {
    }

    [DataContract]
    public class RalvoBexAssessmentReportingMethodDescriptor
    {
    }

    /// <summary>
    /// RalvoBexAssessmentScoreRangeLearningStandard has Delete and KeyChange types below. All three
    /// are empty, so a value read as any one of them carries no fields of its own.
    /// </summary>
    [DataContract]
    public class RalvoBexAssessmentScoreRangeLearningStandard
    {
    }

    [DataContract]
    public class RalvoBexAttendanceEventCategoryDescriptor
    {
    }

    [DataContract]
    public class RalvoBexBalanceSheetDimension
    {
    }

    [DataContract]
    public class RalvoBexBarrierToInternetAccessInResidenceDescriptor
    {
    }

    [DataContract]
    public class RalvoBexBehaviorDescriptor
    {
    }

    [DataContract]
    public class RalvoBexBellSchedule
    {
    }

    /// <summary>
    /// No DataMember exists here to hold a date. If one is added as DateTime, Json.NET's default
    /// DateParseHandling decides how ISO-formatted strings are read into it.
    /// </summary>
    [DataContract]
    public class RalvoBexCalendarDate
    {
    }

    [DataContract]
    public class RalvoBexCareerPathwayDescriptor
    {
    }

    [DataContract]
    public class RalvoBexChartOfAccount
    {
    }

    [DataContract]
    public class RalvoBexCharterApprovalAgencyTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexCommunityOrganization
    {
    }

    [DataContract]
    public class RalvoBexCommunityProviderLicense
    {
    }

    [DataContract]
    public class RalvoBexContentClassDescriptor
    {
    }

    [DataContract]
    public class RalvoBexContinuationOfServicesReasonDescriptor
    {
    }

    [DataContract]
    public class RalvoBexCostRateDescriptor
    {
    }

    [DataContract]
    public class RalvoBexCountryDescriptor
    {
    }

    /// <summary>
    /// RalvoBexCourse has TrackedChangesRalvoBexCourseDelete and
    /// TrackedChangesRalvoBexCourseKeyChange below, but ordinal order places them apart. The GPA
    /// and IdentificationSystem descriptor pairs sit between them.
    /// </summary>
    [DataContract]
    public class RalvoBexCourse
    {
    }

    [DataContract]
    public class RalvoBexCourseAttemptResultDescriptor
    {
    }

    [DataContract]
    public class RalvoBexCourseDefinedByDescriptor
    {
    }

    /// <summary>
    /// The all-capitals run "GPA" in this type name has no effect on serialization. Json.NET writes
    /// no type names unless TypeNameHandling is enabled in the serializer settings.
    /// </summary>
    [DataContract]
    public class RalvoBexCourseGPAApplicabilityDescriptor
    {
    }

    [DataContract]
    public class RalvoBexCourseIdentificationSystemDescriptor
    {
    }

    [DataContract]
    public class RalvoBexCourseLevelCharacteristicDescriptor
    {
    }

    [DataContract]
    public class RalvoBexCourseRepeatCodeDescriptor
    {
    }

    /// <summary>
    /// RalvoBexCourseTranscript follows RalvoBexCourseRepeatCodeDescriptor because 'R' sorts before
    /// 'T' after the shared "Course" prefix.
    /// </summary>
    [DataContract]
    public class RalvoBexCourseTranscript
    {
    }

    /// <summary>
    /// RalvoBexCredential sorts before RalvoBexCredentialFieldDescriptor and
    /// RalvoBexCredentialTypeDescriptor because its name is a prefix of theirs.
    /// </summary>
    [DataContract]
    public class RalvoBexCredential
    {
    }

    [DataContract]
    public class RalvoBexCredentialFieldDescriptor
    {
    }

    [DataContract]
    public class RalvoBexCredentialTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexDiagnosisDescriptor
    {
    }

    [DataContract]
    public class RalvoBexDiplomaLevelDescriptor
    {
    }

    [DataContract]
    public class RalvoBexDiplomaTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexDisabilityDescriptor
    {
    }

    [DataContract]
    public class RalvoBexDisabilityDesignationDescriptor
    {
    }

    [DataContract]
    public class RalvoBexDisabilityDeterminationSourceTypeDescriptor
    {
    }

    /// <summary>
    /// RalvoBexDisciplineAction precedes RalvoBexDisciplineActionLengthDifferenceReasonDescriptor,
    /// then RalvoBexDisciplineDescriptor. In ordinal order "Action" sorts before "Descriptor",
    /// which sorts before "Incident".
    /// </summary>
    [DataContract]
    public class RalvoBexDisciplineAction
    {
    }

    [DataContract]
    public class RalvoBexDisciplineActionLengthDifferenceReasonDescriptor
    {
    }

    [DataContract]
    public class RalvoBexDisciplineDescriptor
    {
    }

    [DataContract]
    public class RalvoBexDisciplineIncident
    {
    }

    [DataContract]
    public class RalvoBexDisciplineIncidentParticipationCodeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexEducationContent
    {
    }

    [DataContract]
    public class RalvoBexEducationOrganizationAssociationTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexEducationOrganizationCategoryDescriptor
    {
    }

    [DataContract]
    public class RalvoBexEducationOrganizationIdentificationSystemDescriptor
    {
    }

    [DataContract]
    public class RalvoBexEducationOrganizationInterventionPrescriptionAssociation
    {
    }

    /// <summary>
    /// RalvoBexEducationOrganizationReference has no TrackedChanges Delete or KeyChange type in
    /// this namespace. Code that looks one up by appending a suffix to this name would find no
    /// type.
    /// </summary>
    [DataContract]
    public class RalvoBexEducationOrganizationReference
    {
    }

    [DataContract]
    public class RalvoBexEntryTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexEventCircumstanceDescriptor
    {
    }

    [DataContract]
    public class RalvoBexExitWithdrawTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexFeederSchoolAssociation
    {
    }

    [DataContract]
    public class RalvoBexFinancialCollectionDescriptor
    {
    }

    [DataContract]
    public class RalvoBexFunctionDimension
    {
    }

    [DataContract]
    public class RalvoBexFundDimension
    {
    }

    /// <summary>
    /// RalvoBexGrade sorts ahead of RalvoBexGradeLevelDescriptor,
    /// RalvoBexGradePointAverageTypeDescriptor and RalvoBexGradeTypeDescriptor as their shared
    /// prefix. All four are empty, so none carries data distinct from another.
    /// </summary>
    [DataContract]
    public class RalvoBexGrade
    {
    }

    [DataContract]
    public class RalvoBexGradeLevelDescriptor
    {
    }

    [DataContract]
    public class RalvoBexGradePointAverageTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexGradeTypeDescriptor
    {
    }

    /// <summary>
    /// RalvoBexGradingPeriod and RalvoBexGradingPeriodDescriptor are separate empty types. Reading
    /// JSON into one never produces the other, because no inheritance links them.
    /// </summary>
    [DataContract]
    public class RalvoBexGradingPeriod
    {
    }

    [DataContract]
    public class RalvoBexGradingPeriodDescriptor
    {
    }

    [DataContract]
    public class RalvoBexGraduationPlan
    {
    }

    [DataContract]
    public class RalvoBexGraduationPlanTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexHomelessProgramServiceDescriptor
    {
    }

    [DataContract]
    public class RalvoBexIdentificationDocumentUseDescriptor
    {
    }

    [DataContract]
    public class RalvoBexIndicatorLevelDescriptor
    {
    }

    [DataContract]
    public class RalvoBexInstitutionTelephoneNumberTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexInteractivityStyleDescriptor
    {
    }

    [DataContract]
    public class RalvoBexInternetAccessDescriptor
    {
    }

    [DataContract]
    public class RalvoBexInternetAccessTypeInResidenceDescriptor
    {
    }

    [DataContract]
    public class RalvoBexInternetPerformanceInResidenceDescriptor
    {
    }

    [DataContract]
    public class RalvoBexInterventionPrescription
    {
    }

    [DataContract]
    public class RalvoBexLanguageInstructionProgramServiceDescriptor
    {
    }

    [DataContract]
    public class RalvoBexLearningStandardCategoryDescriptor
    {
    }

    [DataContract]
    public class RalvoBexLearningStandardEquivalenceAssociation
    {
    }

    [DataContract]
    public class RalvoBexLimitedEnglishProficiencyDescriptor
    {
    }

    /// <summary>
    /// The four RalvoBexLocal types from here on each have Delete and KeyChange types below.
    /// RalvoBexLocalAccount, RalvoBexLocalActual and RalvoBexLocalBudget share the prefix and sort
    /// by the next letters: "Acc" before "Act" before "B".
    /// </summary>
    [DataContract]
    public class RalvoBexLocalAccount
    {
    }

    [DataContract]
    public class RalvoBexLocalActual
    {
    }

    [DataContract]
    public class RalvoBexLocalBudget
    {
    }

    [DataContract]
    public class RalvoBexLocalContractedStaff
    {
    }

    /// <summary>
    /// RalvoBexLocalEducationAgency sorts before RalvoBexLocaleDescriptor because ordinal
    /// comparison puts uppercase 'E' (0x45) before lowercase 'e' (0x65). A case-insensitive sort
    /// would swap the two.
    /// </summary>
    [DataContract]
    public class RalvoBexLocalEducationAgency
    {
    }

    [DataContract]
    public class RalvoBexLocaleDescriptor
    {
    }

    [DataContract]
    public class RalvoBexLocation
    {
    }

    [DataContract]
    public class RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor
    {
    }

    [DataContract]
    public class RalvoBexMediumOfInstructionDescriptor
    {
    }

    [DataContract]
    public class RalvoBexMethodCreditEarnedDescriptor
    {
    }

    [DataContract]
    public class RalvoBexMigrantEducationProgramServiceDescriptor
    {
    }

    [DataContract]
    public class RalvoBexModelEntityDescriptor
    {
    }

    [DataContract]
    public class RalvoBexMonitoredDescriptor
    {
    }

    [DataContract]
    public class RalvoBexNeglectedOrDelinquentProgramDescriptor
    {
    }

    [DataContract]
    public class RalvoBexNetworkPurposeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexObjectiveAssessment
    {
    }

    [DataContract]
    public class RalvoBexOldEthnicityDescriptor
    {
    }

    [DataContract]
    public class RalvoBexOpenStaffPosition
    {
    }

    [DataContract]
    public class RalvoBexOperationalStatusDescriptor
    {
    }

    [DataContract]
    public class RalvoBexOperationalUnitDimension
    {
    }

    [DataContract]
    public class RalvoBexOrganizationDepartment
    {
    }

    [DataContract]
    public class RalvoBexParticipationDescriptor
    {
    }

    [DataContract]
    public class RalvoBexParticipationStatusDescriptor
    {
    }

    [DataContract]
    public class RalvoBexPerformanceBaseConversionDescriptor
    {
    }

    [DataContract]
    public class RalvoBexPerformanceLevelDescriptor
    {
    }

    /// <summary>
    /// RalvoBexPerson precedes RalvoBexPersonalInformationVerificationDescriptor because its name
    /// is a prefix. The same holds below, where TrackedChangesRalvoBexPersonDelete and
    /// TrackedChangesRalvoBexPersonKeyChange come first since 'D' and 'K' sort before lowercase
    /// 'a'.
    /// </summary>
    [DataContract]
    public class RalvoBexPerson
    {
    }

    [DataContract]
    public class RalvoBexPersonalInformationVerificationDescriptor
    {
    }

    [DataContract]
    public class RalvoBexPlatformTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexPopulationServedDescriptor
    {
    }

    [DataContract]
    public class RalvoBexPostSecondaryEvent
    {
    }

    [DataContract]
    public class RalvoBexPostSecondaryEventCategoryDescriptor
    {
    }

    /// <summary>
    /// RalvoBexPostSecondaryInstitutionLevelDescriptor sorts before RalvoBexPostingResultDescriptor
    /// because ordinal comparison puts uppercase 'S' (0x53) before lowercase 'i' (0x69).
    /// </summary>
    [DataContract]
    public class RalvoBexPostSecondaryInstitution
    {
    }

    [DataContract]
    public class RalvoBexPostSecondaryInstitutionLevelDescriptor
    {
    }

    [DataContract]
    public class RalvoBexPostingResultDescriptor
    {
    }

    [DataContract]
    public class RalvoBexPrimaryLearningDeviceProviderDescriptor
    {
    }

    [DataContract]
    public class RalvoBexProficiencyDescriptor
    {
    }

    /// <summary>
    /// RalvoBexProgram sorts before its related descriptor types and RalvoBexProgramDimension
    /// because it is their common prefix. Each of these has its own Delete and KeyChange pair
    /// below.
    /// </summary>
    [DataContract]
    public class RalvoBexProgram
    {
    }

    [DataContract]
    public class RalvoBexProgramAssignmentDescriptor
    {
    }

    [DataContract]
    public class RalvoBexProgramCharacteristicDescriptor
    {
    }

    [DataContract]
    public class RalvoBexProgramDimension
    {
    }

    [DataContract]
    public class RalvoBexProgramSponsorDescriptor
    {
    }

    [DataContract]
    public class RalvoBexProgramTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexPublicationStatusDescriptor
    {
    }

    [DataContract]
    public class RalvoBexQuestionFormDescriptor
    {
    }

    [DataContract]
    public class RalvoBexRaceDescriptor
    {
    }

    [DataContract]
    public class RalvoBexReporterDescriptionDescriptor
    {
    }

    [DataContract]
    public class RalvoBexReportingTagDescriptor
    {
    }

    [DataContract]
    public class RalvoBexResidencyStatusDescriptor
    {
    }

    [DataContract]
    public class RalvoBexResponseIndicatorDescriptor
    {
    }

    [DataContract]
    public class RalvoBexResponsibilityDescriptor
    {
    }

    [DataContract]
    public class RalvoBexRetestIndicatorDescriptor
    {
    }

    /// <summary>
    /// RalvoBexSchool precedes RalvoBexSchoolCategoryDescriptor and the other School-prefixed
    /// types. All of them are empty classes with no relationship through inheritance.
    /// </summary>
    [DataContract]
    public class RalvoBexSchool
    {
    }

    [DataContract]
    public class RalvoBexSchoolCategoryDescriptor
    {
    }

    [DataContract]
    public class RalvoBexSchoolChoiceImplementStatusDescriptor
    {
    }

    [DataContract]
    public class RalvoBexSchoolFoodServiceProgramServiceDescriptor
    {
    }

    [DataContract]
    public class RalvoBexSchoolTypeDescriptor
    {
    }

    /// <summary>
    /// RalvoBexSchoolYearType and the RalvoBexSchoolYearTypeReference that follows have no
    /// TrackedChanges types in this namespace.
    /// </summary>
    [DataContract]
    public class RalvoBexSchoolYearType
    {
    }

    [DataContract]
    public class RalvoBexSchoolYearTypeReference
    {
    }

    [DataContract]
    public class RalvoBexSectionAttendanceTakenEvent
    {
    }

    [DataContract]
    public class RalvoBexSectionCharacteristicDescriptor
    {
    }

    [DataContract]
    public class RalvoBexSpecialEducationProgramServiceDescriptor
    {
    }

    [DataContract]
    public class RalvoBexSpecialEducationSettingDescriptor
    {
    }

    /// <summary>
    /// RalvoBexStaff is the prefix of the five Staff association types that follow, and each of the
    /// six has a Delete and KeyChange pair below.
    /// </summary>
    [DataContract]
    public class RalvoBexStaff
    {
    }

    [DataContract]
    public class RalvoBexStaffEducationOrganizationContactAssociation
    {
    }

    [DataContract]
    public class RalvoBexStaffEducationOrganizationEmploymentAssociation
    {
    }

    [DataContract]
    public class RalvoBexStaffProgramAssociation
    {
    }

    [DataContract]
    public class RalvoBexStaffSchoolAssociation
    {
    }

    [DataContract]
    public class RalvoBexStaffSectionAssociation
    {
    }

    [DataContract]
    public class RalvoBexStateAbbreviationDescriptor
    {
    }

    [DataContract]
    public class RalvoBexStateEducationAgency
    {
    }

    /// <summary>
    /// RalvoBexStudent heads a long run of Student-prefixed types. Because each is empty, JSON for
    /// any of them round-trips to {} with every field lost.
    /// </summary>
    [DataContract]
    public class RalvoBexStudent
    {
    }

    /// <summary>
    /// The six RalvoBexStudentAcademicRecord types from here on have no TrackedChanges Delete or
    /// KeyChange partners in this namespace.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentAcademicRecordAcademicHonor
    {
    }

    [DataContract]
    public class RalvoBexStudentAcademicRecordClassRanking
    {
    }

    [DataContract]
    public class RalvoBexStudentAcademicRecordDiploma
    {
    }

    [DataContract]
    public class RalvoBexStudentAcademicRecordGradePointAverage
    {
    }

    [DataContract]
    public class RalvoBexStudentAcademicRecordRecognition
    {
    }

    [DataContract]
    public class RalvoBexStudentAcademicRecordReportCard
    {
    }

    [DataContract]
    public class RalvoBexStudentAssessment
    {
    }

    [DataContract]
    public class RalvoBexStudentCharacteristicDescriptor
    {
    }

    [DataContract]
    public class RalvoBexStudentCohortAssociation
    {
    }

    [DataContract]
    public class RalvoBexStudentDisciplineIncidentAssociation
    {
    }

    [DataContract]
    public class RalvoBexStudentDisciplineIncidentBehaviorAssociation
    {
    }

    [DataContract]
    public class RalvoBexStudentDisciplineIncidentNonOffenderAssociation
    {
    }

    [DataContract]
    public class RalvoBexStudentEducationOrganizationAssociation
    {
    }

    [DataContract]
    public class RalvoBexStudentEducationOrganizationResponsibilityAssociation
    {
    }

    [DataContract]
    public class RalvoBexStudentGradebookEntry
    {
    }

    [DataContract]
    public class RalvoBexStudentIdentificationSystemDescriptor
    {
    }

    [DataContract]
    public class RalvoBexStudentInterventionAssociation
    {
    }

    [DataContract]
    public class RalvoBexStudentLearningObjective
    {
    }

    [DataContract]
    public class RalvoBexStudentMigrantEducationProgramAssociation
    {
    }

    [DataContract]
    public class RalvoBexStudentParticipationCodeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexStudentProgramAssociation
    {
    }

    [DataContract]
    public class RalvoBexStudentProgramAttendanceEvent
    {
    }

    /// <summary>
    /// RalvoBexStudentReference has no TrackedChanges partners, and it holds no members. A
    /// reference value read into it keeps none of the fields it arrived with.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentReference
    {
    }

    [DataContract]
    public class RalvoBexStudentSchoolAssociation
    {
    }

    [DataContract]
    public class RalvoBexStudentSchoolAttendanceEvent
    {
    }

    [DataContract]
    public class RalvoBexStudentSchoolFoodServiceProgramAssociation
    {
    }

    [DataContract]
    public class RalvoBexStudentSectionAssociation
    {
    }

    [DataContract]
    public class RalvoBexStudentSectionAttendanceEvent
    {
    }

    [DataContract]
    public class RalvoBexStudentSpecialEducationProgramAssociation
    {
    }

    [DataContract]
    public class RalvoBexStudentTitleIPartAProgramAssociation
    {
    }

    [DataContract]
    public class RalvoBexSubmissionStatusDescriptor
    {
    }

    /// <summary>
    /// RalvoBexSurvey precedes RalvoBexSurveyCategoryDescriptor, the SurveyQuestion types and the
    /// SurveySection types, as their common prefix.
    /// </summary>
    [DataContract]
    public class RalvoBexSurvey
    {
    }

    [DataContract]
    public class RalvoBexSurveyCategoryDescriptor
    {
    }

    [DataContract]
    public class RalvoBexSurveyQuestion
    {
    }

    [DataContract]
    public class RalvoBexSurveyQuestionResponse
    {
    }

    [DataContract]
    public class RalvoBexSurveyResponseEducationOrganizationTargetAssociation
    {
    }

    [DataContract]
    public class RalvoBexSurveySection
    {
    }

    [DataContract]
    public class RalvoBexSurveySectionResponse
    {
    }

    [DataContract]
    public class RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation
    {
    }

    [DataContract]
    public class RalvoBexSurveySectionResponseStaffTargetAssociation
    {
    }

    [DataContract]
    public class RalvoBexTeachingCredentialBasisDescriptor
    {
    }

    [DataContract]
    public class RalvoBexTeachingCredentialDescriptor
    {
    }

    [DataContract]
    public class RalvoBexTechnicalSkillsAssessmentDescriptor
    {
    }

    [DataContract]
    public class RalvoBexVisaDescriptor
    {
    }

    [DataContract]
    public class RalvoBexWeaponDescriptor
    {
    }

    /// <summary>
    /// RalvoBexXAssessmentRosterStudentAssessmentRegistration and the two RalvoBexXLearningModality
    /// descriptors sort after RalvoBexWeaponDescriptor because 'X' follows 'W'.
    /// </summary>
    [DataContract]
    public class RalvoBexXAssessmentRosterStudentAssessmentRegistration
    {
    }

    [DataContract]
    public class RalvoBexXLearningModalityModalityTimeTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexXLearningModalityModalityTypeDescriptor
    {
    }

    /// <summary>
    /// SelsaFen, SelsaFenDescriptor and SelsaFenDeterminationDescriptor each have Delete and
    /// KeyChange types at the end of this namespace. All six of those are empty.
    /// </summary>
    [DataContract]
    public class SelsaFen
    {
    }

    [DataContract]
    public class SelsaFenDescriptor
    {
    }

    [DataContract]
    public class SelsaFenDeterminationDescriptor
    {
    }

    /// <summary>
    /// From here on the types carry a TrackedChanges prefix and a Delete or KeyChange suffix. A
    /// Delete type and its KeyChange type declare identical (empty) bodies, so their JSON is the
    /// same and only the requested CLR type separates them.
    /// </summary>
    [DataContract]
    public class TrackedChangesEdfixcrdcAlternativeStatusDescriptorDelete
    {
    }

    /// <summary>
    /// The KeyChange type follows its Delete partner because 'D' sorts before 'K'. Both serialize
    /// to {}, and any keys in the source JSON are dropped on read.
    /// </summary>
    [DataContract]
    public class TrackedChangesEdfixcrdcAlternativeStatusDescriptorKeyChange
    {
    }

    /// <summary>
    /// With no members, reading a JSON array of these objects into a List of this type yields one
    /// bare instance per array element. Every field in each element is discarded.
    /// </summary>
    [DataContract]
    public class TrackedChangesEdfixcrdcCommunityProviderLocationDelete
    {
    }

    [DataContract]
    public class TrackedChangesEdfixcrdcCommunityProviderLocationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesEdfixcrdcMeetingDayDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesEdfixcrdcMeetingDayDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesEdfixcrdcProgramCostDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesEdfixcrdcProgramCostDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesEdfixcrdcRestraintCategoryDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesEdfixcrdcRestraintCategoryDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesEdfixcrdcStudentClassGroupAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesEdfixcrdcStudentClassGroupAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesEdfixcrdcUngradedDetailDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesEdfixcrdcUngradedDetailDescriptorKeyChange
    {
    }

    /// <summary>
    /// The Ne tracked-change pairs begin here and follow the same ordinal order as the Ne types
    /// above them, so a pair sits at the same relative position as its base type.
    /// </summary>
    [DataContract]
    public class TrackedChangesNeDualCreditDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesNeDualCreditDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesNeEarlyLearningSettingDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesNeEarlyLearningSettingDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesNeImmigrantIndicatorDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesNeImmigrantIndicatorDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesNePlacementTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesNePlacementTypeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesNePositionTitleDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesNePositionTitleDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesNeSectionDeliveryDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesNeSectionDeliveryDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesNeSpecialEducationProgramDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesNeSpecialEducationProgramDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesNeStudentEarlyLearningProgramAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesNeUnilateralRemovalDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesNeUnilateralRemovalDescriptorKeyChange
    {
    }

    /// <summary>
    /// The RalvoBex tracked-change pairs begin here. Their order follows the full names, so a short
    /// base name can be split from its own KeyChange type by longer names sharing its prefix.
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAccountTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAccountTypeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAccountabilityRatingDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAccountabilityRatingKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAchievementCategoryDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAchievementCategoryDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAdditionalCreditTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAdditionalCreditTypeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAddressTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAddressTypeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAdministrationEnvironmentDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAdministrationEnvironmentDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAdministrativeFundingControlDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAdministrativeFundingControlDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAncestryEthnicOriginDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAncestryEthnicOriginDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAssessmentItemCategoryDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAssessmentItemCategoryDescriptorKeyChange
    {
    }

    /// <summary>
    /// TrackedChangesRalvoBexAssessmentItemDelete comes after the AssessmentItemCategoryDescriptor
    /// pair. After the shared "AssessmentItem" text, 'C' sorts before 'D'.
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexAssessmentItemDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAssessmentItemKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAssessmentItemResultDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAssessmentItemResultDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAssessmentPeriodDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAssessmentPeriodDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAssessmentReportingMethodDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAssessmentReportingMethodDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAssessmentScoreRangeLearningStandardDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAssessmentScoreRangeLearningStandardKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAttendanceEventCategoryDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAttendanceEventCategoryDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexBalanceSheetDimensionDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexBalanceSheetDimensionKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexBarrierToInternetAccessInResidenceDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexBarrierToInternetAccessInResidenceDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexBehaviorDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexBehaviorDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexBellScheduleDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexBellScheduleKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCalendarDateDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCalendarDateKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCareerPathwayDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCareerPathwayDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexChartOfAccountDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexChartOfAccountKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCommunityOrganizationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCommunityOrganizationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCommunityProviderLicenseDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCommunityProviderLicenseKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexContentClassDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexContentClassDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCostRateDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCostRateDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCountryDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCountryDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCourseAttemptResultDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCourseAttemptResultDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCourseDefinedByDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCourseDefinedByDescriptorKeyChange
    {
    }

    /// <summary>
    /// TrackedChangesRalvoBexCourseDelete and TrackedChangesRalvoBexCourseKeyChange are split
    /// apart. Ordinal comparison after "Course" sees 'D', 'G', 'I' and 'K' in that order, so the
    /// GPA and IdentificationSystem pairs fall between them.
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexCourseDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCourseGPAApplicabilityDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCourseGPAApplicabilityDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCourseIdentificationSystemDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCourseIdentificationSystemDescriptorKeyChange
    {
    }

    /// <summary>
    /// TrackedChangesRalvoBexCourseKeyChange is the partner of TrackedChangesRalvoBexCourseDelete
    /// further up. Both are empty, so choosing between them changes only the CLR type, not the
    /// data.
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexCourseKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCourseLevelCharacteristicDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCourseLevelCharacteristicDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCourseRepeatCodeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCourseRepeatCodeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCourseTranscriptDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCourseTranscriptKeyChange
    {
    }

    /// <summary>
    /// TrackedChangesRalvoBexCredentialDelete is separated from
    /// TrackedChangesRalvoBexCredentialKeyChange by the CredentialFieldDescriptor pair. 'D' sorts
    /// before 'F', which sorts before 'K'.
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexCredentialDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCredentialFieldDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCredentialFieldDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCredentialKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCredentialTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCredentialTypeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDiagnosisDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDiagnosisDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDiplomaLevelDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDiplomaLevelDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDiplomaTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDiplomaTypeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDisabilityDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDisabilityDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDisabilityDesignationDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorKeyChange
    {
    }

    /// <summary>
    /// TrackedChangesRalvoBexDisciplineActionDelete and its KeyChange partner come before the
    /// DisciplineActionLengthDifferenceReasonDescriptor pair. "ActionD" and "ActionK" both sort
    /// before "ActionL".
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexDisciplineActionDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDisciplineActionKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDisciplineDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDisciplineDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDisciplineIncidentDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDisciplineIncidentKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEducationContentDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEducationContentKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEducationOrganizationAssociationTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEducationOrganizationAssociationTypeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEducationOrganizationCategoryDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEducationOrganizationCategoryDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEntryTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEntryTypeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEventCircumstanceDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEventCircumstanceDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexExitWithdrawTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexExitWithdrawTypeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexFeederSchoolAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexFeederSchoolAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexFinancialCollectionDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexFinancialCollectionDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexFunctionDimensionDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexFunctionDimensionKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexFundDimensionDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexFundDimensionKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexGradeDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexGradeKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexGradeLevelDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexGradeLevelDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexGradePointAverageTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexGradePointAverageTypeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexGradeTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexGradeTypeDescriptorKeyChange
    {
    }

    /// <summary>
    /// TrackedChangesRalvoBexGradingPeriodDelete comes first, then the GradingPeriodDescriptor
    /// pair, and then TrackedChangesRalvoBexGradingPeriodKeyChange. "Del" sorts before "Des", and
    /// "Descriptor" sorts before "KeyChange".
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexGradingPeriodDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexGradingPeriodDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexGradingPeriodKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexGraduationPlanDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexGraduationPlanKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexGraduationPlanTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexGraduationPlanTypeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexHomelessProgramServiceDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexIdentificationDocumentUseDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexIdentificationDocumentUseDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexIndicatorLevelDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexIndicatorLevelDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexInteractivityStyleDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexInteractivityStyleDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexInternetAccessDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexInternetAccessDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexInternetAccessTypeInResidenceDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexInternetAccessTypeInResidenceDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexInternetPerformanceInResidenceDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexInternetPerformanceInResidenceDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexInterventionPrescriptionDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexInterventionPrescriptionKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLanguageInstructionProgramServiceDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLearningStandardEquivalenceAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLearningStandardEquivalenceAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLocalAccountDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLocalAccountKeyChange
    {
    }

    /// <summary>
    /// TrackedChangesRalvoBexLocalActualDelete sorts after the LocalAccount pair because "Acc"
    /// precedes "Act".
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexLocalActualDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLocalActualKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLocalBudgetDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLocalBudgetKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLocalContractedStaffDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLocalContractedStaffKeyChange
    {
    }

    /// <summary>
    /// The LocalEducationAgency pair comes before the LocaleDescriptor pair for the same
    /// case-sensitive reason as their base types: uppercase 'E' sorts before lowercase 'e'.
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexLocalEducationAgencyDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLocalEducationAgencyKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLocaleDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLocaleDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLocationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLocationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexMagnetSpecialProgramEmphasisSchoolDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexMagnetSpecialProgramEmphasisSchoolDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexMediumOfInstructionDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexMediumOfInstructionDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexMethodCreditEarnedDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexMethodCreditEarnedDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexMigrantEducationProgramServiceDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexMigrantEducationProgramServiceDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexModelEntityDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexModelEntityDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexMonitoredDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexMonitoredDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexNeglectedOrDelinquentProgramDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexNetworkPurposeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexNetworkPurposeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexObjectiveAssessmentDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexObjectiveAssessmentKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexOldEthnicityDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexOldEthnicityDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexOpenStaffPositionDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexOpenStaffPositionKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexOperationalStatusDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexOperationalStatusDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexOperationalUnitDimensionDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexOperationalUnitDimensionKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexOrganizationDepartmentDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexOrganizationDepartmentKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexParticipationDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexParticipationDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexParticipationStatusDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPerformanceBaseConversionDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPerformanceBaseConversionDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPerformanceLevelDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPerformanceLevelDescriptorKeyChange
    {
    }

    /// <summary>
    /// TrackedChangesRalvoBexPersonDelete and TrackedChangesRalvoBexPersonKeyChange sit together
    /// ahead of the PersonalInformationVerificationDescriptor pair, because uppercase 'D' and 'K'
    /// both sort before lowercase 'a'.
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexPersonDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPersonKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPersonalInformationVerificationDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPersonalInformationVerificationDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPlatformTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPopulationServedDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPopulationServedDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorKeyChange
    {
    }

    /// <summary>
    /// TrackedChangesRalvoBexPostSecondaryEventDelete follows the
    /// PostSecondaryEventCategoryDescriptor pair because 'C' sorts before 'D' after "Event".
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexPostSecondaryEventDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPostSecondaryEventKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPostSecondaryInstitutionDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPostingResultDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPostingResultDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPrimaryLearningDeviceProviderDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPrimaryLearningDeviceProviderDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexProficiencyDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexProficiencyDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexProgramAssignmentDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexProgramAssignmentDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexProgramCharacteristicDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexProgramCharacteristicDescriptorKeyChange
    {
    }

    /// <summary>
    /// TrackedChangesRalvoBexProgramDelete sorts before the ProgramDimension pair ("De" before
    /// "Di"). TrackedChangesRalvoBexProgramKeyChange therefore lands after that pair.
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexProgramDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexProgramDimensionDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexProgramDimensionKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexProgramKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexProgramSponsorDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexProgramSponsorDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexProgramTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexProgramTypeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPublicationStatusDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPublicationStatusDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexQuestionFormDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexQuestionFormDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexRaceDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexRaceDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexReporterDescriptionDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexReporterDescriptionDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexReportingTagDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexReportingTagDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexResidencyStatusDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexResponseIndicatorDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexResponseIndicatorDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexResponsibilityDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexResponsibilityDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexRetestIndicatorDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSchoolCategoryDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSchoolCategoryDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorKeyChange
    {
    }

    /// <summary>
    /// TrackedChangesRalvoBexSchoolDelete falls between the SchoolChoiceImplementStatusDescriptor
    /// and SchoolFoodServiceProgramServiceDescriptor pairs, since 'C' &lt; 'D' &lt; 'F'. Its
    /// KeyChange partner comes after the food service pair.
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexSchoolDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSchoolKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSchoolTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSchoolTypeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSectionAttendanceTakenEventDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSectionAttendanceTakenEventKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSectionCharacteristicDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSectionCharacteristicDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSpecialEducationProgramServiceDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSpecialEducationProgramServiceDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSpecialEducationSettingDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSpecialEducationSettingDescriptorKeyChange
    {
    }

    /// <summary>
    /// TrackedChangesRalvoBexStaffDelete and TrackedChangesRalvoBexStaffKeyChange enclose the two
    /// StaffEducationOrganization pairs, because 'D' &lt; 'E' &lt; 'K' after "Staff".
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexStaffDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStaffEducationOrganizationContactAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStaffEducationOrganizationEmploymentAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStaffEducationOrganizationEmploymentAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStaffKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStaffProgramAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStaffProgramAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStaffSchoolAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStaffSchoolAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStaffSectionAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStaffSectionAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStateAbbreviationDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStateAbbreviationDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStateEducationAgencyDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStateEducationAgencyKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentAssessmentDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentAssessmentKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentCharacteristicDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentCharacteristicDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentCohortAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentCohortAssociationKeyChange
    {
    }

    /// <summary>
    /// TrackedChangesRalvoBexStudentDelete comes after the StudentCohortAssociation pair and before
    /// the StudentDisciplineIncident pairs. "StudentC" &lt; "StudentDe" &lt; "StudentDi".
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexStudentDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentGradebookEntryDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentGradebookEntryKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentIdentificationSystemDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentIdentificationSystemDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentInterventionAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentInterventionAssociationKeyChange
    {
    }

    /// <summary>
    /// TrackedChangesRalvoBexStudentKeyChange is the partner of
    /// TrackedChangesRalvoBexStudentDelete. It sits after the StudentInterventionAssociation pair
    /// because 'I' sorts before 'K'.
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexStudentKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentLearningObjectiveDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentLearningObjectiveKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentMigrantEducationProgramAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentMigrantEducationProgramAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentParticipationCodeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentParticipationCodeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentProgramAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentProgramAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentProgramAttendanceEventDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentProgramAttendanceEventKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentSchoolAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentSchoolAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentSchoolAttendanceEventDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentSchoolAttendanceEventKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentSectionAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentSectionAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentSectionAttendanceEventDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentSectionAttendanceEventKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSubmissionStatusDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSubmissionStatusDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSurveyCategoryDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange
    {
    }

    /// <summary>
    /// TrackedChangesRalvoBexSurveyDelete follows the SurveyCategoryDescriptor pair.
    /// TrackedChangesRalvoBexSurveyKeyChange comes next, because the SurveyQuestion names start
    /// with 'Q', which sorts after 'K'.
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexSurveyDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSurveyKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSurveyQuestionDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSurveyQuestionKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSurveyQuestionResponseDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSurveyQuestionResponseKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSurveyResponseEducationOrganizationTargetAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSurveyResponseEducationOrganizationTargetAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSurveySectionDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSurveySectionKeyChange
    {
    }

    /// <summary>
    /// TrackedChangesRalvoBexSurveySectionResponseDelete and its KeyChange partner enclose the
    /// SurveySectionResponseEducationOrganizationTargetAssociation pair, because 'D' &lt; 'E' &lt;
    /// 'K'.
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexSurveySectionResponseDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSurveySectionResponseKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexTeachingCredentialBasisDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexTeachingCredentialBasisDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexTeachingCredentialDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexTechnicalSkillsAssessmentDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexVisaDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexVisaDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexWeaponDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexWeaponDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexXAssessmentRosterStudentAssessmentRegistrationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexXAssessmentRosterStudentAssessmentRegistrationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexXLearningModalityModalityTimeTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexXLearningModalityModalityTimeTypeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexXLearningModalityModalityTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexXLearningModalityModalityTypeDescriptorKeyChange
    {
    }

    /// <summary>
    /// TrackedChangesSelsaFenDelete sorts before the SelsaFenDescriptor pair because "Del" precedes
    /// "Des". The Determination pair comes next, since "Des" precedes "Det".
    /// </summary>
    [DataContract]
    public class TrackedChangesSelsaFenDelete
    {
    }

    [DataContract]
    public class TrackedChangesSelsaFenDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesSelsaFenDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesSelsaFenDeterminationDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesSelsaFenDeterminationDescriptorKeyChange
    {
    }

    /// <summary>
    /// TrackedChangesSelsaFenKeyChange is the last type in the namespace, because 'K' sorts after
    /// every "De" name sharing the SelsaFen prefix. Like its partner TrackedChangesSelsaFenDelete,
    /// it holds no members, so it always serializes to {}.
    /// </summary>
    [DataContract]
    public class TrackedChangesSelsaFenKeyChange
    {
    }
}
