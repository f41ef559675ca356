// Models the API classes name and no file of the first commit declares. A model has only
// the properties that code reads or sets; JSON names are camelCase as the API uses them.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace MelbeLix.Sdk.v3.Models.Resources
{
    /// <summary>
    /// Carries [DataContract] with nothing marked [DataMember]. Newtonsoft.Json therefore reads any
    /// JSON object into a blank instance and writes it back as {}, so a round trip loses every
    /// field.
    /// </summary>
    [DataContract]
    public class EdfixcrdcClassGroup
    {
    }

    /// <summary>
    /// Nothing in code ties this Reference class to EdfixcrdcClassGroup: it neither derives from it
    /// nor holds a member pointing at it, so the two are separate empty types.
    /// </summary>
    [DataContract]
    public class EdfixcrdcClassGroupReference
    {
    }

    [DataContract]
    public class EdfixcrdcCommunityProviderLocation
    {
    }

    [DataContract]
    public class NeStudentEarlyLearningProgramAssociation
    {
    }

    /// <summary>
    /// Despite the Extension suffix, it derives only from object, not from any association class.
    /// It cannot stand in for one and adds no fields to one.
    /// </summary>
    [DataContract]
    public class NeStudentEducationOrganizationAssociationExtension
    {
    }

    [DataContract]
    public class NeStudentLanguageInstructionProgramAssociationExtension
    {
    }

    [DataContract]
    public class NeStudentSchoolAssociationExtension
    {
    }

    [DataContract]
    public class NeStudentSectionAssociationExtension
    {
    }

    /// <summary>
    /// Lives in the Resources namespace, apart from the Descriptors namespace. No class here refers
    /// to a descriptor type, so the link between them exists only in their names.
    /// </summary>
    [DataContract]
    public class RalvoBexAcademicWeek
    {
    }

    [DataContract]
    public class RalvoBexAccountCode
    {
    }

    [DataContract]
    public class RalvoBexAccountabilityRating
    {
    }

    [DataContract]
    public class RalvoBexAssessment
    {
    }

    [DataContract]
    public class RalvoBexBellSchedule
    {
    }

    [DataContract]
    public class RalvoBexBudget
    {
    }

    [DataContract]
    public class RalvoBexCalendar
    {
    }

    [DataContract]
    public class RalvoBexCalendarDate
    {
    }

    [DataContract]
    public class RalvoBexClassPeriod
    {
    }

    [DataContract]
    public class RalvoBexCohort
    {
    }

    [DataContract]
    public class RalvoBexCommunityOrganization
    {
    }

    [DataContract]
    public class RalvoBexCommunityProvider
    {
    }

    [DataContract]
    public class RalvoBexCompetencyObjective
    {
    }

    [DataContract]
    public class RalvoBexContractedStaff
    {
    }

    [DataContract]
    public class RalvoBexCourseOffering
    {
    }

    [DataContract]
    public class RalvoBexEducationOrganizationInterventionPrescriptionAssociation
    {
    }

    [DataContract]
    public class RalvoBexEducationOrganizationNetwork
    {
    }

    [DataContract]
    public class RalvoBexEducationOrganizationNetworkAssociation
    {
    }

    [DataContract]
    public class RalvoBexEducationOrganizationPeerAssociation
    {
    }

    /// <summary>
    /// Serialized as part of a request body, it contributes only {}, since it has no members to
    /// write.
    /// </summary>
    [DataContract]
    public class RalvoBexEducationOrganizationReference
    {
    }

    [DataContract]
    public class RalvoBexEducationServiceCenter
    {
    }

    [DataContract]
    public class RalvoBexFeederSchoolAssociation
    {
    }

    /// <summary>
    /// Serializer options change nothing about its content: DataContractSerializer writes an empty
    /// element, and Newtonsoft.Json writes an empty object apart from any type name its settings
    /// add.
    /// </summary>
    [DataContract]
    public class RalvoBexGrade
    {
    }

    [DataContract]
    public class RalvoBexGradebookEntry
    {
    }

    [DataContract]
    public class RalvoBexGradingPeriod
    {
    }

    [DataContract]
    public class RalvoBexGraduationPlan
    {
    }

    [DataContract]
    public class RalvoBexIntervention
    {
    }

    [DataContract]
    public class RalvoBexInterventionPrescription
    {
    }

    [DataContract]
    public class RalvoBexInterventionStudy
    {
    }

    [DataContract]
    public class RalvoBexLearningObjective
    {
    }

    [DataContract]
    public class RalvoBexLearningStandard
    {
    }

    [DataContract]
    public class RalvoBexLearningStandardEquivalenceAssociation
    {
    }

    [DataContract]
    public class RalvoBexLocalEducationAgency
    {
    }

    [DataContract]
    public class RalvoBexLocalEducationAgencyReference
    {
    }

    [DataContract]
    public class RalvoBexLocation
    {
    }

    [DataContract]
    public class RalvoBexObjectiveAssessment
    {
    }

    [DataContract]
    public class RalvoBexOpenStaffPosition
    {
    }

    [DataContract]
    public class RalvoBexParent
    {
    }

    [DataContract]
    public class RalvoBexPayroll
    {
    }

    /// <summary>
    /// Object identity is all that tells two instances apart, so Dictionary keys of this type match
    /// only the very same instance.
    /// </summary>
    [DataContract]
    public class RalvoBexPerson
    {
    }

    [DataContract]
    public class RalvoBexReportCard
    {
    }

    [DataContract]
    public class RalvoBexRestraintEvent
    {
    }

    [DataContract]
    public class RalvoBexSchool
    {
    }

    [DataContract]
    public class RalvoBexSchoolYearType
    {
    }

    [DataContract]
    public class RalvoBexSchoolYearTypeReference
    {
    }

    [DataContract]
    public class RalvoBexStaff
    {
    }

    [DataContract]
    public class RalvoBexStaffCohortAssociation
    {
    }

    [DataContract]
    public class RalvoBexStaffDisciplineIncidentAssociation
    {
    }

    [DataContract]
    public class RalvoBexStaffEducationOrganizationAssignmentAssociation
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
    public class RalvoBexStaffLeave
    {
    }

    [DataContract]
    public class RalvoBexStateEducationAgency
    {
    }

    /// <summary>
    /// Distinct from Student in the EnrollmentComposites namespace and from
    /// RalvoBexStudentReference below. None of the three derives from another, so casting between
    /// them fails to compile.
    /// </summary>
    [DataContract]
    public class RalvoBexStudent
    {
    }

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
    public class RalvoBexStudentCompetencyObjective
    {
    }

    [DataContract]
    public class RalvoBexStudentDisciplineIncidentAssociation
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
    public class RalvoBexStudentHomelessProgramAssociation
    {
    }

    [DataContract]
    public class RalvoBexStudentInterventionAssociation
    {
    }

    [DataContract]
    public class RalvoBexStudentInterventionAttendanceEvent
    {
    }

    [DataContract]
    public class RalvoBexStudentLanguageInstructionProgramAssociation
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
    public class RalvoBexStudentNeglectedOrDelinquentProgramAssociation
    {
    }

    [DataContract]
    public class RalvoBexStudentParentAssociation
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
    /// Like the other Reference classes, it holds nothing, so an instance gives no handle on any
    /// RalvoBexStudent.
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

    /// <summary>
    /// Unrelated in code to RalvoBexStudentSectionAssociation above. Turning one into the other
    /// means building a new instance, and that instance carries nothing.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentSectionAssociationReference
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
    public class RalvoBexSurveyCourseAssociation
    {
    }

    [DataContract]
    public class RalvoBexSurveyProgramAssociation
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
    public class RalvoBexSurveyResponseStaffTargetAssociation
    {
    }

    /// <summary>
    /// Final resource type. Like every class in this file, it has an implicit public parameterless
    /// constructor, which Newtonsoft.Json uses when it reads one.
    /// </summary>
    [DataContract]
    public class RalvoBexXLearningModalityProgramExtension
    {
    }
}
