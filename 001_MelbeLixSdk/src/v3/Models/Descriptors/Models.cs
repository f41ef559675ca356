// Models the API classes name and no file of the first commit declares. A model has only
// the properties that code reads or sets; JSON names are camelCase as the API uses them.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace MelbeLix.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// Marked [DataContract] with no [DataMember] member. Newtonsoft.Json treats DataContract as
    /// opt-in, so it writes an instance as {} and, when reading, creates an instance and sets
    /// nothing from the incoming object. The type itself is all the rest of the code can rely on.
    /// </summary>
    [DataContract]
    public class EdfixcrdcAlternativeStatusDescriptor
    {
    }

    /// <summary>
    /// A property added to any class here needs [DataMember] to be read or written at all. It also
    /// needs [DataMember(Name = ...)] to carry the camelCase API name, because without Name the C#
    /// property name is what gets written.
    /// </summary>
    [DataContract]
    public class EdfixcrdcMeetingDayDescriptor
    {
    }

    /// <summary>
    /// Declares no constructor, so the compiler provides a public parameterless one, which
    /// Newtonsoft.Json calls to create each instance it reads.
    /// </summary>
    [DataContract]
    public class EdfixcrdcProgramCostDescriptor
    {
    }

    /// <summary>
    /// Equals and GetHashCode are not overridden. Two instances read from identical JSON are
    /// unequal unless they are the same object, so a HashSet of them keeps one entry per instance.
    /// </summary>
    [DataContract]
    public class EdfixcrdcRestraintCategoryDescriptor
    {
    }

    /// <summary>
    /// Starts the run of names beginning with Ne. The code gives them the same empty opt-in shape
    /// as the Edfixcrdc classes, and nothing else sets them apart.
    /// </summary>
    [DataContract]
    public class NeCrisisEventDescriptor
    {
    }

    [DataContract]
    public class NeCrisisTypeDescriptor
    {
    }

    [DataContract]
    public class NeDualCreditDescriptor
    {
    }

    [DataContract]
    public class NeEarlyLearningSettingDescriptor
    {
    }

    [DataContract]
    public class NeImmigrantIndicatorDescriptor
    {
    }

    [DataContract]
    public class NePlacementTypeDescriptor
    {
    }

    /// <summary>
    /// ToString is inherited from object and returns the full type name, here
    /// MelbeLix.Sdk.v3.Models.Descriptors.NePositionTitleDescriptor. That name is all a log line
    /// will show for an instance.
    /// </summary>
    [DataContract]
    public class NePositionTitleDescriptor
    {
    }

    [DataContract]
    public class NeSectionDeliveryDescriptor
    {
    }

    [DataContract]
    public class NeSpecialEducationProgramDescriptor
    {
    }

    /// <summary>
    /// Starts the RalvoBex-prefixed run, by far the largest in the file. Each of its classes has
    /// the same empty contract, so code can branch on nothing but the runtime type.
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
    public class RalvoBexAcademicSubjectDescriptor
    {
    }

    [DataContract]
    public class RalvoBexAccommodationDescriptor
    {
    }

    [DataContract]
    public class RalvoBexAccountClassificationDescriptor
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

    /// <summary>
    /// Reading JSON null gives a null reference rather than an empty instance. Reading a JSON array
    /// where this object is expected makes Newtonsoft.Json throw JsonSerializationException.
    /// </summary>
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
    public class RalvoBexAssessmentCategoryDescriptor
    {
    }

    [DataContract]
    public class RalvoBexAssessmentIdentificationSystemDescriptor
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

    /// <summary>
    /// There are no members to check, so no instance is invalid. Under default settings, any JSON
    /// object, empty or not, deserializes without error.
    /// </summary>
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
    public class RalvoBexCareerPathwayDescriptor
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
    public class RalvoBexContactTypeDescriptor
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

    /// <summary>
    /// Incoming properties are dropped only under Newtonsoft's default
    /// MissingMemberHandling.Ignore. With MissingMemberHandling.Error, any property in the object,
    /// such as {"a":1}, makes reading fail because the class has no member to receive it.
    /// </summary>
    [DataContract]
    public class RalvoBexCountryDescriptor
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

    [DataContract]
    public class RalvoBexCredentialFieldDescriptor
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
    public class RalvoBexEducationOrganizationCategoryDescriptor
    {
    }

    [DataContract]
    public class RalvoBexEmploymentStatusDescriptor
    {
    }

    [DataContract]
    public class RalvoBexEntryGradeLevelReasonDescriptor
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

    /// <summary>
    /// Not sealed, so a subclass may add members. For DataContractSerializer, such a subclass needs
    /// its own [DataContract] as well, or serializing it fails.
    /// </summary>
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

    [DataContract]
    public class RalvoBexGradebookEntryTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexGradingPeriodDescriptor
    {
    }

    [DataContract]
    public class RalvoBexGraduationPlanTypeDescriptor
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
    public class RalvoBexHomelessProgramServiceDescriptor
    {
    }

    [DataContract]
    public class RalvoBexIdentificationDocumentUseDescriptor
    {
    }

    [DataContract]
    public class RalvoBexIncidentLocationDescriptor
    {
    }

    [DataContract]
    public class RalvoBexIndicatorDescriptor
    {
    }

    [DataContract]
    public class RalvoBexIndicatorGroupDescriptor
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
    public class RalvoBexInterventionClassDescriptor
    {
    }

    [DataContract]
    public class RalvoBexInterventionEffectivenessRatingDescriptor
    {
    }

    /// <summary>
    /// [DataContract] sets no Name, so DataContractSerializer uses the class name,
    /// RalvoBexLanguageDescriptor, as the element name. Renaming the class changes that name in
    /// serialized output.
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
    public class RalvoBexLicenseStatusDescriptor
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
    public class RalvoBexLocaleDescriptor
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

    /// <summary>
    /// Holds no fields, so every instance has identical content. Reading the same descriptor twice
    /// yields two distinct but interchangeable objects.
    /// </summary>
    [DataContract]
    public class RalvoBexOperationalStatusDescriptor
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
    public class RalvoBexPerformanceBaseConversionDescriptor
    {
    }

    [DataContract]
    public class RalvoBexPerformanceLevelDescriptor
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
    public class RalvoBexPostSecondaryEventCategoryDescriptor
    {
    }

    [DataContract]
    public class RalvoBexPostSecondaryInstitutionLevelDescriptor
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

    /// <summary>
    /// Public and not partial, so any member it ever needs must be added to this declaration
    /// itself.
    /// </summary>
    [DataContract]
    public class RalvoBexProviderProfitabilityDescriptor
    {
    }

    [DataContract]
    public class RalvoBexProviderStatusDescriptor
    {
    }

    [DataContract]
    public class RalvoBexReporterDescriptionDescriptor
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
    public class RalvoBexRestraintEventReasonDescriptor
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
    public class RalvoBexSchoolTypeDescriptor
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

    /// <summary>
    /// Its namespace is MelbeLix.Sdk.v3.Models.Descriptors. The same simple name declared in
    /// another namespace would be a separate type, and nothing here converts between such types.
    /// </summary>
    [DataContract]
    public class RalvoBexSexDescriptor
    {
    }

    [DataContract]
    public class RalvoBexSourceSystemDescriptor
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

    [DataContract]
    public class RalvoBexStaffClassificationDescriptor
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
    public class RalvoBexStudentCharacteristicDescriptor
    {
    }

    [DataContract]
    public class RalvoBexStudentIdentificationSystemDescriptor
    {
    }

    [DataContract]
    public class RalvoBexStudentParticipationCodeDescriptor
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
    public class RalvoBexTribalAffiliationDescriptor
    {
    }

    /// <summary>
    /// The C# name of this class never reaches JSON. No member is serialized, and Newtonsoft.Json
    /// writes no type name unless TypeNameHandling is turned on.
    /// </summary>
    [DataContract]
    public class RalvoBexXLearningModalityModalityTimeTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexXLearningModalityModalityTypeDescriptor
    {
    }

    /// <summary>
    /// Begins the last pair, whose names start with SelsaFen. Like every other class in the file,
    /// it is empty and marked [DataContract].
    /// </summary>
    [DataContract]
    public class SelsaFenDescriptor
    {
    }

    /// <summary>
    /// Last type in the namespace. A new descriptor added after it takes the same form: a public
    /// class marked [DataContract], with members only where they are marked [DataMember].
    /// </summary>
    [DataContract]
    public class SelsaFenDeterminationDescriptor
    {
    }
}
