// Models the API classes name and no file of the first commit declares. A model has only
// the properties that code reads or sets; JSON names are camelCase as the API uses them.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace MelbeLix.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// Declares the model types of the v6 descriptors namespace as empty classes marked
    /// [DataContract]: one descriptor type per name, then TrackedChanges types in Delete and
    /// KeyChange pairs whose middle part repeats a descriptor name from above. None of them
    /// declares a property, constructor, method or base class. Each instance therefore holds no
    /// data and differs from the others only by its CLR type. Serializing or deserializing any of
    /// them gives the same shape, and adding data means editing class by class.
    /// </summary>
    [DataContract]
    public class EdfixcrdcProgramCostDescriptor
    {
    }

    /// <summary>
    /// All the classes share one namespace, so the part before "Descriptor" is the only thing that
    /// keeps the names unique. This type and EdfixcrdcProgramCostDescriptor stand apart from the
    /// RalvoBex run that follows.
    /// </summary>
    [DataContract]
    public class NeSpecialEducationProgramDescriptor
    {
    }

    /// <summary>
    /// The RalvoBex run is in ordinal, case-sensitive order of the rest of the name. Uppercase
    /// letters sort before lowercase ones, so a new type should go where an ordinal string
    /// comparison places it rather than where a dictionary would.
    /// </summary>
    [DataContract]
    public class RalvoBexAcademicSubjectDescriptor
    {
    }

    /// <summary>
    /// The class declares no members and [DataContract] puts Json.NET in opt-in mode, so
    /// serializing an instance with Json.NET writes an empty object, {}, whatever the settings for
    /// property naming.
    /// </summary>
    [DataContract]
    public class RalvoBexAccommodationDescriptor
    {
    }

    /// <summary>
    /// When deserialized with Json.NET, every property in the incoming object finds no member to
    /// bind to. Under the default MissingMemberHandling these properties are skipped rather than
    /// rejected, so the result is a bare instance and the payload's contents are dropped.
    /// </summary>
    [DataContract]
    public class RalvoBexAccountTypeDescriptor
    {
    }

    /// <summary>
    /// DataContractSerializer writes an instance as an empty element named after the class, in the
    /// default data-contract namespace built from the CLR namespace
    /// MelbeLix.Sdk.v6.Models.Descriptors. Renaming the class or moving the namespace therefore
    /// changes that element's identity.
    /// </summary>
    [DataContract]
    public class RalvoBexAchievementCategoryDescriptor
    {
    }

    /// <summary>
    /// A property added here is serialized only if it carries [DataMember], or [JsonProperty] for
    /// Json.NET. The class-level [DataContract] makes both serializers opt-in, so a plain public
    /// property would be silently left out of the output.
    /// </summary>
    [DataContract]
    public class RalvoBexAdditionalCreditTypeDescriptor
    {
    }

    /// <summary>
    /// For the camelCase JSON names the header describes, a new member needs a Name on its
    /// [DataMember] or [JsonProperty]. Otherwise Json.NET uses the C# property name as written, for
    /// example a property AbcValue would appear as "AbcValue", not "abcValue".
    /// </summary>
    [DataContract]
    public class RalvoBexAddressTypeDescriptor
    {
    }

    /// <summary>
    /// With no base class and no Equals override, two instances compare by reference. Two objects
    /// read from identical JSON are therefore not Equal, and a set or dictionary keyed by them
    /// treats each one as distinct.
    /// </summary>
    [DataContract]
    public class RalvoBexAncestryEthnicOriginDescriptor
    {
    }

    /// <summary>
    /// A JSON null for a property or element of this type deserializes to a null reference, not to
    /// an empty instance, so code reading these models must still check for null even though a
    /// non-null instance carries nothing.
    /// </summary>
    [DataContract]
    public class RalvoBexAssessmentCategoryDescriptor
    {
    }

    /// <summary>
    /// The compiler supplies a public parameterless constructor, which Json.NET uses to create the
    /// object. Declaring a constructor with parameters would remove it, so a parameterless one
    /// should be kept alongside any that is added.
    /// </summary>
    [DataContract]
    public class RalvoBexAssessmentIdentificationSystemDescriptor
    {
    }

    /// <summary>
    /// A list of these types serializes through Json.NET as an array of {} entries. Read back, such
    /// an array keeps only how many entries there were and which declared type they have.
    /// </summary>
    [DataContract]
    public class RalvoBexAssessmentItemResultDescriptor
    {
    }

    [DataContract]
    public class RalvoBexAssessmentReportingMethodDescriptor
    {
    }

    [DataContract]
    public class RalvoBexAttendanceEventCategoryDescriptor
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
    public class RalvoBexCharterApprovalAgencyTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexCharterStatusDescriptor
    {
    }

    [DataContract]
    public class RalvoBexCitizenshipStatusDescriptor
    {
    }

    [DataContract]
    public class RalvoBexClassroomPositionDescriptor
    {
    }

    [DataContract]
    public class RalvoBexCohortScopeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexCohortTypeDescriptor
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
    public class RalvoBexCourseGPAApplicabilityDescriptor
    {
    }

    [DataContract]
    public class RalvoBexCourseIdentificationSystemDescriptor
    {
    }

    [DataContract]
    public class RalvoBexCredentialTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexCreditCategoryDescriptor
    {
    }

    [DataContract]
    public class RalvoBexCreditTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexCurriculumUsedDescriptor
    {
    }

    [DataContract]
    public class RalvoBexDeliveryMethodDescriptor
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

    /// <summary>
    /// Ordinal order puts DisciplineActionLengthDifferenceReason before Discipline: the names first
    /// differ at "DisciplineA" against "DisciplineD", and 'A' sorts before 'D'.
    /// </summary>
    [DataContract]
    public class RalvoBexDisciplineActionLengthDifferenceReasonDescriptor
    {
    }

    [DataContract]
    public class RalvoBexDisciplineDescriptor
    {
    }

    [DataContract]
    public class RalvoBexDisciplineIncidentParticipationCodeDescriptor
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
    public class RalvoBexEducationPlanDescriptor
    {
    }

    /// <summary>
    /// EducationPlan sorts before EducationalEnvironment because, at the first differing character,
    /// uppercase 'P' (0x50) is lower than lowercase 'a' (0x61).
    /// </summary>
    [DataContract]
    public class RalvoBexEducationalEnvironmentDescriptor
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
    public class RalvoBexFinancialCollectionDescriptor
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
    /// GradeType comes before GradebookEntryType for the same reason as above, since 'T' (0x54) is
    /// lower than 'b' (0x62).
    /// </summary>
    [DataContract]
    public class RalvoBexGradebookEntryTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexGradingPeriodDescriptor
    {
    }

    [DataContract]
    public class RalvoBexHomelessProgramServiceDescriptor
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
    public class RalvoBexInterventionClassDescriptor
    {
    }

    [DataContract]
    public class RalvoBexInterventionEffectivenessRatingDescriptor
    {
    }

    [DataContract]
    public class RalvoBexLanguageDescriptor
    {
    }

    [DataContract]
    public class RalvoBexLanguageInstructionProgramServiceDescriptor
    {
    }

    [DataContract]
    public class RalvoBexLanguageUseDescriptor
    {
    }

    [DataContract]
    public class RalvoBexLearningStandardCategoryDescriptor
    {
    }

    [DataContract]
    public class RalvoBexLearningStandardEquivalenceStrengthDescriptor
    {
    }

    [DataContract]
    public class RalvoBexLicenseTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexLimitedEnglishProficiencyDescriptor
    {
    }

    [DataContract]
    public class RalvoBexLocalEducationAgencyCategoryDescriptor
    {
    }

    [DataContract]
    public class RalvoBexMediumOfInstructionDescriptor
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
    public class RalvoBexNeglectedOrDelinquentProgramServiceDescriptor
    {
    }

    [DataContract]
    public class RalvoBexNetworkPurposeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexOldEthnicityDescriptor
    {
    }

    [DataContract]
    public class RalvoBexParticipationStatusDescriptor
    {
    }

    [DataContract]
    public class RalvoBexPostSecondaryEventCategoryDescriptor
    {
    }

    [DataContract]
    public class RalvoBexPostSecondaryInstitutionLevelDescriptor
    {
    }

    /// <summary>
    /// PostSecondaryInstitutionLevel comes before PostingResult because uppercase 'S' precedes
    /// lowercase 'i' in ordinal order.
    /// </summary>
    [DataContract]
    public class RalvoBexPostingResultDescriptor
    {
    }

    [DataContract]
    public class RalvoBexPrimaryLearningDeviceAccessDescriptor
    {
    }

    [DataContract]
    public class RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor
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

    [DataContract]
    public class RalvoBexProgramAssignmentDescriptor
    {
    }

    [DataContract]
    public class RalvoBexProgramCharacteristicDescriptor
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
    public class RalvoBexProgressDescriptor
    {
    }

    [DataContract]
    public class RalvoBexProgressLevelDescriptor
    {
    }

    [DataContract]
    public class RalvoBexProviderCategoryDescriptor
    {
    }

    [DataContract]
    public class RalvoBexProviderProfitabilityDescriptor
    {
    }

    [DataContract]
    public class RalvoBexProviderStatusDescriptor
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
    public class RalvoBexRelationDescriptor
    {
    }

    [DataContract]
    public class RalvoBexRepeatIdentifierDescriptor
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
    public class RalvoBexResultDatatypeTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexRetestIndicatorDescriptor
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
    public class RalvoBexSectionCharacteristicDescriptor
    {
    }

    [DataContract]
    public class RalvoBexSeparationDescriptor
    {
    }

    [DataContract]
    public class RalvoBexSeparationReasonDescriptor
    {
    }

    [DataContract]
    public class RalvoBexServiceDescriptor
    {
    }

    [DataContract]
    public class RalvoBexSexDescriptor
    {
    }

    [DataContract]
    public class RalvoBexSourceSystemDescriptor
    {
    }

    [DataContract]
    public class RalvoBexStaffIdentificationSystemDescriptor
    {
    }

    [DataContract]
    public class RalvoBexStaffLeaveEventCategoryDescriptor
    {
    }

    [DataContract]
    public class RalvoBexStateAbbreviationDescriptor
    {
    }

    [DataContract]
    public class RalvoBexSubmissionStatusDescriptor
    {
    }

    [DataContract]
    public class RalvoBexSurveyCategoryDescriptor
    {
    }

    [DataContract]
    public class RalvoBexSurveyLevelDescriptor
    {
    }

    [DataContract]
    public class RalvoBexTelephoneNumberTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexTermDescriptor
    {
    }

    [DataContract]
    public class RalvoBexTitleIPartAParticipantDescriptor
    {
    }

    [DataContract]
    public class RalvoBexTitleIPartAProgramServiceDescriptor
    {
    }

    [DataContract]
    public class RalvoBexTitleIPartASchoolDesignationDescriptor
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
    /// The descriptor types end here. Read by whole name, the file runs Edfixcrdc, NeSpecial,
    /// RalvoBex, SelsaFen, then TrackedChanges, which is ordinal order on the first letters E, N,
    /// R, S, T.
    /// </summary>
    [DataContract]
    public class SelsaFenDeterminationDescriptor
    {
    }

    /// <summary>
    /// From here the TrackedChanges types follow the descriptor order above, two per descriptor.
    /// Delete comes before KeyChange in each pair, which matches ordinal order of the suffixes ('D'
    /// before 'K').
    /// </summary>
    [DataContract]
    public class TrackedChangesEdfixcrdcProgramCostDescriptorDelete
    {
    }

    /// <summary>
    /// Like its Delete partner, this type declares nothing. An instance read from JSON therefore
    /// keeps nothing of the payload, and only its CLR type tells it apart from the Delete type and
    /// from other descriptors' pairs.
    /// </summary>
    [DataContract]
    public class TrackedChangesEdfixcrdcProgramCostDescriptorKeyChange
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
    public class TrackedChangesRalvoBexAcademicSubjectDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAccommodationDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAccommodationDescriptorKeyChange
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
    public class TrackedChangesRalvoBexAssessmentIdentificationSystemDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAssessmentIdentificationSystemDescriptorKeyChange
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
    public class TrackedChangesRalvoBexAssessmentReportingMethodDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAssessmentReportingMethodDescriptorKeyChange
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
    public class TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCharterStatusDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCharterStatusDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCitizenshipStatusDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCitizenshipStatusDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexClassroomPositionDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexClassroomPositionDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCohortScopeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCohortScopeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCohortTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCohortTypeDescriptorKeyChange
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

    [DataContract]
    public class TrackedChangesRalvoBexCredentialTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCredentialTypeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCreditCategoryDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCreditCategoryDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCreditTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCreditTypeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCurriculumUsedDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCurriculumUsedDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDeliveryMethodDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDeliveryMethodDescriptorKeyChange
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
    public class TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange
    {
    }

    /// <summary>
    /// The Discipline pair comes after the DisciplineActionLengthDifferenceReason pair, mirroring
    /// the descriptor run, because the full names are compared ordinally and 'A' precedes 'D'.
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexDisciplineDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDisciplineDescriptorKeyChange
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
    public class TrackedChangesRalvoBexEducationPlanDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEducationPlanDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEducationalEnvironmentDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEducationalEnvironmentDescriptorKeyChange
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
    public class TrackedChangesRalvoBexFinancialCollectionDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexFinancialCollectionDescriptorKeyChange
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

    [DataContract]
    public class TrackedChangesRalvoBexGradebookEntryTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexGradebookEntryTypeDescriptorKeyChange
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
    public class TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexHomelessProgramServiceDescriptorKeyChange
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
    public class TrackedChangesRalvoBexInterventionClassDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexInterventionClassDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexInterventionEffectivenessRatingDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexInterventionEffectivenessRatingDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLanguageDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLanguageDescriptorKeyChange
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
    public class TrackedChangesRalvoBexLanguageUseDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLanguageUseDescriptorKeyChange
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
    public class TrackedChangesRalvoBexLearningStandardEquivalenceStrengthDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLearningStandardEquivalenceStrengthDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLicenseTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLicenseTypeDescriptorKeyChange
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
    public class TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange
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
    public class TrackedChangesRalvoBexNeglectedOrDelinquentProgramServiceDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexNeglectedOrDelinquentProgramServiceDescriptorKeyChange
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
    public class TrackedChangesRalvoBexOldEthnicityDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexOldEthnicityDescriptorKeyChange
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
    public class TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPostSecondaryEventCategoryDescriptorKeyChange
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
    public class TrackedChangesRalvoBexPrimaryLearningDeviceAccessDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPrimaryLearningDeviceAccessDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptorKeyChange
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
    public class TrackedChangesRalvoBexProgressDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexProgressDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexProgressLevelDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexProgressLevelDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexProviderCategoryDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexProviderCategoryDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexProviderProfitabilityDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexProviderProfitabilityDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexProviderStatusDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexProviderStatusDescriptorKeyChange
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
    public class TrackedChangesRalvoBexRelationDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexRelationDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexRepeatIdentifierDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexRepeatIdentifierDescriptorKeyChange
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
    public class TrackedChangesRalvoBexResultDatatypeTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexResultDatatypeTypeDescriptorKeyChange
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

    [DataContract]
    public class TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorKeyChange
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
    public class TrackedChangesRalvoBexSeparationDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSeparationDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSeparationReasonDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSeparationReasonDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexServiceDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexServiceDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSexDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSexDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSourceSystemDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSourceSystemDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStaffIdentificationSystemDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStaffIdentificationSystemDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStaffLeaveEventCategoryDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStaffLeaveEventCategoryDescriptorKeyChange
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

    [DataContract]
    public class TrackedChangesRalvoBexSurveyLevelDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSurveyLevelDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexTelephoneNumberTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexTelephoneNumberTypeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexTermDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexTermDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexTitleIPartAParticipantDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexTitleIPartAParticipantDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorKeyChange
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

    /// <summary>
    /// The SelsaFen pair closes the file, since its descriptor is last by ordinal order of the
    /// names after the TrackedChanges prefix. A new descriptor's pair goes at the position that
    /// same comparison gives.
    /// </summary>
    [DataContract]
    public class TrackedChangesSelsaFenDeterminationDescriptorDelete
    {
    }

    /// <summary>
    /// This is the last declared type. As with every class here, it has no members, so anything
    /// added to it follows the [DataMember] opt-in rule and the Name convention described above.
    /// </summary>
    [DataContract]
    public class TrackedChangesSelsaFenDeterminationDescriptorKeyChange
    {
    }
}
