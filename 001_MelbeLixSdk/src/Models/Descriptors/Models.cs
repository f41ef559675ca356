// Models the API classes name and no file of the first commit declares. A model has only
// the properties that code reads or sets; JSON names are camelCase as the API uses them.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace MelbeLix.Sdk.Models.Descriptors
{
    /// <summary>
    /// Has no members, so under the [DataContract] opt-in Json.NET serializes an instance as {}.
    /// Read through ApiClient.Deserialize, any JSON object becomes an empty instance and every
    /// property is dropped.
    /// </summary>
    [DataContract]
    public class InlineResponse200
    {
    }

    /// <summary>
    /// Like every class here, it has only the implicit public parameterless constructor, which
    /// Json.NET uses when a response is read into it.
    /// </summary>
    [DataContract]
    public class NeEarlyLearningSettingDescriptor
    {
    }

    [DataContract]
    public class NePartCTransitionDelayReasonDescriptor
    {
    }

    [DataContract]
    public class NePlacementTypeDescriptor
    {
    }

    [DataContract]
    public class NeSectionDeliveryDescriptor
    {
    }

    /// <summary>
    /// A JSON array or a plain value in a response cannot fill this object type, so
    /// ApiClient.Deserialize reports it as ApiException 500.
    /// </summary>
    [DataContract]
    public class RalvoBexAcademicSubjectDescriptor
    {
    }

    [DataContract]
    public class RalvoBexAccommodationDescriptor
    {
    }

    [DataContract]
    public class RalvoBexAccountTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexAssessmentCategoryDescriptor
    {
    }

    [DataContract]
    public class RalvoBexAssessmentPeriodDescriptor
    {
    }

    [DataContract]
    public class RalvoBexCalendarEventDescriptor
    {
    }

    [DataContract]
    public class RalvoBexCalendarTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexCitizenshipStatusDescriptor
    {
    }

    [DataContract]
    public class RalvoBexCompetencyLevelDescriptor
    {
    }

    [DataContract]
    public class RalvoBexContactTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexContentClassDescriptor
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
    public class RalvoBexDiagnosisDescriptor
    {
    }

    [DataContract]
    public class RalvoBexDiplomaLevelDescriptor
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
    public class RalvoBexDisplacedStudentStatusDescriptor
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
    public class RalvoBexElectronicMailTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexEligibilityDelayReasonDescriptor
    {
    }

    [DataContract]
    public class RalvoBexEntryTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexEvaluationDelayReasonDescriptor
    {
    }

    [DataContract]
    public class RalvoBexGunFreeSchoolsActReportingStatusDescriptor
    {
    }

    [DataContract]
    public class RalvoBexHomelessPrimaryNighttimeResidenceDescriptor
    {
    }

    [DataContract]
    public class RalvoBexIdeaPartDescriptor
    {
    }

    [DataContract]
    public class RalvoBexIdentificationDocumentUseDescriptor
    {
    }

    [DataContract]
    public class RalvoBexImmunizationTypeDescriptor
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
    public class RalvoBexInterventionClassDescriptor
    {
    }

    [DataContract]
    public class RalvoBexInterventionEffectivenessRatingDescriptor
    {
    }

    /// <summary>
    /// Sent as a request body through ApiClient.Serialize, an instance becomes the string {} and
    /// PrepareRequest sends it as application/json.
    /// </summary>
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
    public class RalvoBexLearningStandardScopeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexLevelOfEducationDescriptor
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
    public class RalvoBexMethodCreditEarnedDescriptor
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
    public class RalvoBexOtherNameTypeDescriptor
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
    public class RalvoBexPersonalInformationVerificationDescriptor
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
    public class RalvoBexProgressDescriptor
    {
    }

    [DataContract]
    public class RalvoBexProgressLevelDescriptor
    {
    }

    [DataContract]
    public class RalvoBexRepeatIdentifierDescriptor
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
    public class RalvoBexRetestIndicatorDescriptor
    {
    }

    [DataContract]
    public class RalvoBexSchoolCategoryDescriptor
    {
    }

    [DataContract]
    public class RalvoBexSourceSystemDescriptor
    {
    }

    [DataContract]
    public class RalvoBexSpecialEducationExitReasonDescriptor
    {
    }

    [DataContract]
    public class RalvoBexSpecialEducationSettingDescriptor
    {
    }

    [DataContract]
    public class RalvoBexStaffClassificationDescriptor
    {
    }

    [DataContract]
    public class RalvoBexStateAbbreviationDescriptor
    {
    }

    [DataContract]
    public class RalvoBexStudentCharacteristicDescriptor
    {
    }

    [DataContract]
    public class RalvoBexStudentIdentificationSystemDescriptor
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
    public class RalvoBexTeachingCredentialDescriptor
    {
    }

    [DataContract]
    public class RalvoBexTechnicalSkillsAssessmentDescriptor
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
    public class RalvoBexTransportationTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexTravelDayofWeekDescriptor
    {
    }

    [DataContract]
    public class RalvoBexTravelDirectionDescriptor
    {
    }

    [DataContract]
    public class RalvoBexWeaponDescriptor
    {
    }

    /// <summary>
    /// The Delete and KeyChange classes that follow come in one pair per descriptor name and are as
    /// empty as the descriptors, so they carry no data in either direction.
    /// </summary>
    [DataContract]
    public class TrackedChangesNeEarlyLearningSettingDescriptorDelete
    {
    }

    /// <summary>
    /// A property added here needs a [DataMember] or [JsonProperty] attribute before Json.NET reads
    /// or writes it, because [DataContract] switches the class to opt-in serialization.
    /// </summary>
    [DataContract]
    public class TrackedChangesNeEarlyLearningSettingDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesNePartCTransitionDelayReasonDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesNePartCTransitionDelayReasonDescriptorKeyChange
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
    public class TrackedChangesNeSectionDeliveryDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesNeSectionDeliveryDescriptorKeyChange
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
    public class TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange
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
    public class TrackedChangesRalvoBexCalendarEventDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCalendarEventDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCalendarTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCalendarTypeDescriptorKeyChange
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
    public class TrackedChangesRalvoBexCompetencyLevelDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCompetencyLevelDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexContactTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexContactTypeDescriptorKeyChange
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

    [DataContract]
    public class TrackedChangesRalvoBexCourseIdentificationSystemDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCourseIdentificationSystemDescriptorKeyChange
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
    public class TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDisplacedStudentStatusDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDisplacedStudentStatusDescriptorKeyChange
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
    public class TrackedChangesRalvoBexElectronicMailTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexElectronicMailTypeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEligibilityDelayReasonDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEligibilityDelayReasonDescriptorKeyChange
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
    public class TrackedChangesRalvoBexEvaluationDelayReasonDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEvaluationDelayReasonDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexGunFreeSchoolsActReportingStatusDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexGunFreeSchoolsActReportingStatusDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexHomelessPrimaryNighttimeResidenceDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexHomelessPrimaryNighttimeResidenceDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexIdeaPartDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexIdeaPartDescriptorKeyChange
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
    public class TrackedChangesRalvoBexImmunizationTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexImmunizationTypeDescriptorKeyChange
    {
    }

    /// <summary>
    /// A response body of JSON null gives null rather than an instance, so code reading one of
    /// these types must allow for a null result.
    /// </summary>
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
    public class TrackedChangesRalvoBexLearningStandardScopeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLearningStandardScopeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLevelOfEducationDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLevelOfEducationDescriptorKeyChange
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
    public class TrackedChangesRalvoBexMethodCreditEarnedDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexMethodCreditEarnedDescriptorKeyChange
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
    public class TrackedChangesRalvoBexOtherNameTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexOtherNameTypeDescriptorKeyChange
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
    public class TrackedChangesRalvoBexPersonalInformationVerificationDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexPersonalInformationVerificationDescriptorKeyChange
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
    public class TrackedChangesRalvoBexRepeatIdentifierDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexRepeatIdentifierDescriptorKeyChange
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
    public class TrackedChangesRalvoBexSourceSystemDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSourceSystemDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSpecialEducationExitReasonDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSpecialEducationExitReasonDescriptorKeyChange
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

    [DataContract]
    public class TrackedChangesRalvoBexStaffClassificationDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStaffClassificationDescriptorKeyChange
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
    public class TrackedChangesRalvoBexStudentCharacteristicDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentCharacteristicDescriptorKeyChange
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
    public class TrackedChangesRalvoBexTransportationTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexTransportationTypeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexTravelDayofWeekDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexTravelDayofWeekDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexTravelDirectionDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexTravelDirectionDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexWeaponDescriptorDelete
    {
    }

    /// <summary>
    /// Equals is not overridden, so two instances compare equal only when they are the same object.
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexWeaponDescriptorKeyChange
    {
    }
}
