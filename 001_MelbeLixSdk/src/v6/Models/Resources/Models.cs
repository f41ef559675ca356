// Models the API classes name and no file of the first commit declares. A model has only
// the properties that code reads or sets; JSON names are camelCase as the API uses them.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace MelbeLix.Sdk.v6.Models.Resources
{
    /// <summary>
    /// EdfixcrdcClassGroup and the two Edfixcrdc classes after it declare no members.
    /// [DataContract] makes Newtonsoft serialize only members marked [DataMember], so an instance
    /// of any of them is written as {}. Under default settings, reading a JSON object into one of
    /// them keeps none of that object's properties.
    /// </summary>
    [DataContract]
    public class EdfixcrdcClassGroup
    {
    }

    [DataContract]
    public class EdfixcrdcCommunityProviderLocation
    {
    }

    [DataContract]
    public class EdfixcrdcStudentCommunityProviderLocationAssociation
    {
    }

    /// <summary>
    /// Link adds no members to the v3 EnrollmentComposites Link it derives from, so the "link" key
    /// of every reference model below holds only the base type's data. The reference properties are
    /// typed as this derived Link, so a plain v3 Link instance cannot be assigned to them without a
    /// conversion.
    /// </summary>
    public class Link : MelbeLix.Sdk.v3.Models.EnrollmentComposites.Link
    {
    }

    /// <summary>
    /// Groups four nullable flags and a weapon list. All five members are optional in JSON: a flag
    /// that is never set stays null and is left out of the output.
    /// </summary>
    [DataContract]
    public class NeStudentDisciplineIncidentBehaviorAssociationExtension
    {
        /// <summary>
        /// Every parameter is optional, so new
        /// NeStudentDisciplineIncidentBehaviorAssociationExtension() compiles and leaves all five
        /// properties null. Because this is the only public constructor, Newtonsoft deserializes by
        /// calling it. It matches JSON keys to parameter names case-insensitively and passes
        /// default for absent keys. For example, {"seriousBodilyInjury": true} yields
        /// SeriousBodilyInjury true and the other four members null.
        /// </summary>
        public NeStudentDisciplineIncidentBehaviorAssociationExtension(bool? gunFreeSchoolViolation = default, bool? referralToLawEnforcement = default, bool? schoolRelatedArrestIndicator = default, bool? seriousBodilyInjury = default, List<NeStudentDisciplineIncidentBehaviorAssociationWeapon> weapons = default)
        {
            // The parameter order (gunFreeSchoolViolation, referralToLawEnforcement,
            // schoolRelatedArrestIndicator, seriousBodilyInjury, weapons) differs from the
            // property declaration order below. A caller passing positional arguments must follow
            // the parameter list. For example, new(true) sets GunFreeSchoolViolation, not
            // SeriousBodilyInjury.
            this.GunFreeSchoolViolation = gunFreeSchoolViolation;
            this.ReferralToLawEnforcement = referralToLawEnforcement;
            this.SchoolRelatedArrestIndicator = schoolRelatedArrestIndicator;
            this.SeriousBodilyInjury = seriousBodilyInjury;
            this.Weapons = weapons;
        }

        /// <summary>
        /// EmitDefaultValue=false drops a member only when it holds its type's default, and for
        /// bool? that default is null. So SeriousBodilyInjury = false is still written as
        /// "seriousBodilyInjury": false, while null leaves the key out entirely. This lets a reader
        /// tell an explicit false apart from an unset flag.
        /// </summary>
        [DataMember(Name="seriousBodilyInjury", EmitDefaultValue=false)]
        public bool? SeriousBodilyInjury { get; set; }
        [DataMember(Name="referralToLawEnforcement", EmitDefaultValue=false)]
        public bool? ReferralToLawEnforcement { get; set; }
        [DataMember(Name="schoolRelatedArrestIndicator", EmitDefaultValue=false)]
        public bool? SchoolRelatedArrestIndicator { get; set; }
        [DataMember(Name="gunFreeSchoolViolation", EmitDefaultValue=false)]
        public bool? GunFreeSchoolViolation { get; set; }
        /// <summary>
        /// A null list is omitted. An empty list is not the default value for List&lt;T&gt;, so it
        /// is written as "weapons": []. Each element serializes through its own [DataMember],
        /// giving for example [{"weaponDescriptor": "x"}] for a single weapon.
        /// </summary>
        [DataMember(Name="weapons", EmitDefaultValue=false)]
        public List<NeStudentDisciplineIncidentBehaviorAssociationWeapon> Weapons { get; set; }
    }

    [DataContract]
    public class NeStudentDisciplineIncidentBehaviorAssociationWeapon
    {
        /// <summary>
        /// The only public constructor, so Newtonsoft binds the "weaponDescriptor" key to this
        /// parameter when it reads a weapon. A missing key yields a null descriptor, and a null
        /// descriptor is then dropped on output, so such an element round-trips as {}.
        /// </summary>
        public NeStudentDisciplineIncidentBehaviorAssociationWeapon(string weaponDescriptor = default)
        {
            this.WeaponDescriptor = weaponDescriptor;
        }

        [DataMember(Name="weaponDescriptor", EmitDefaultValue=false)]
        public string WeaponDescriptor { get; set; }
    }

    /// <summary>
    /// NeStudentEarlyLearningProgramAssociation and
    /// NeStudentEducationOrganizationAssociationExtension carry no [DataMember] members.
    /// Serializing either one gives {}, whatever JSON was read into it.
    /// </summary>
    [DataContract]
    public class NeStudentEarlyLearningProgramAssociation
    {
    }

    [DataContract]
    public class NeStudentEducationOrganizationAssociationExtension
    {
    }

    /// <summary>
    /// The RalvoBex classes from here through RalvoBexChartOfAccount, and the other memberless ones
    /// further down, follow the same rule. With no [DataMember] members they exchange no data in
    /// either direction, and a property typed with one of them serializes as an empty object.
    /// </summary>
    [DataContract]
    public class RalvoBexAcademicWeek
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
    public class RalvoBexAssessmentItem
    {
    }

    [DataContract]
    public class RalvoBexAssessmentItemReference
    {
    }

    [DataContract]
    public class RalvoBexAssessmentScoreRangeLearningStandard
    {
    }

    [DataContract]
    public class RalvoBexBalanceSheetDimension
    {
    }

    [DataContract]
    public class RalvoBexBellSchedule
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
    public class RalvoBexChartOfAccount
    {
    }

    [DataContract]
    public class RalvoBexClassPeriod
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
    public class RalvoBexContactAddress
    {
    }

    [DataContract]
    public class RalvoBexContactElectronicMail
    {
    }

    [DataContract]
    public class RalvoBexContactTelephone
    {
    }

    /// <summary>
    /// RalvoBexCourse has no explicit constructor, so the compiler supplies a public parameterless
    /// one. Newtonsoft uses that constructor and then sets each property whose JSON key matches a
    /// DataMember name. The class has no ToJson, so text output needs a direct JsonConvert call.
    /// </summary>
    [DataContract]
    public class RalvoBexCourse
    {
        /// <summary>
        /// RalvoBexCourseIdentificationCode declares no members, so this list keeps only the number
        /// of elements. For example, two codes serialize as "identificationCodes": [{}, {}], and
        /// their incoming contents are discarded on read.
        /// </summary>
        [DataMember(Name="identificationCodes", EmitDefaultValue=false)]
        public List<RalvoBexCourseIdentificationCode> IdentificationCodes { get; set; }
        /// <summary>
        /// Each level characteristic carries just its descriptor string. An element whose
        /// descriptor is null is written as {} inside the list.
        /// </summary>
        [DataMember(Name="levelCharacteristics", EmitDefaultValue=false)]
        public List<RalvoBexCourseLevelCharacteristic> LevelCharacteristics { get; set; }
        [DataMember(Name="courseTitle", EmitDefaultValue=false)]
        public string CourseTitle { get; set; }
        [DataMember(Name="academicSubjectDescriptor", EmitDefaultValue=false)]
        public string AcademicSubjectDescriptor { get; set; }
        [DataMember(Name="careerPathwayDescriptor", EmitDefaultValue=false)]
        public string CareerPathwayDescriptor { get; set; }
        [DataMember(Name="courseCode", EmitDefaultValue=false)]
        public string CourseCode { get; set; }
        [DataMember(Name="courseDescription", EmitDefaultValue=false)]
        public string CourseDescription { get; set; }
        /// <summary>
        /// The nested reference is written as its own object. For example, an
        /// EducationOrganizationReference with id 255901 and no link becomes
        /// "educationOrganizationReference": {"educationOrganizationId": 255901}. A null reference
        /// drops the whole key.
        /// </summary>
        [DataMember(Name="educationOrganizationReference", EmitDefaultValue=false)]
        public RalvoBexEducationOrganizationReference EducationOrganizationReference { get; set; }
    }

    [DataContract]
    public class RalvoBexCourseIdentificationCode
    {
    }

    /// <summary>
    /// This class has no explicit constructor, so Newtonsoft creates it through the implicit
    /// parameterless one before setting courseLevelCharacteristicDescriptor.
    /// </summary>
    [DataContract]
    public class RalvoBexCourseLevelCharacteristic
    {
        [DataMember(Name="courseLevelCharacteristicDescriptor", EmitDefaultValue=false)]
        public string CourseLevelCharacteristicDescriptor { get; set; }
    }

    [DataContract]
    public class RalvoBexCourseOffering
    {
    }

    /// <summary>
    /// Identifies a course by the pair courseCode and educationOrganizationId, plus an optional
    /// link. This is the same key shape the RalvoBexCourse properties use.
    /// </summary>
    [DataContract]
    public class RalvoBexCourseReference
    {
        /// <summary>
        /// Every parameter is optional, so a caller may give only part of the key. For example, new
        /// RalvoBexCourseReference("ALG-1", 255901) serializes to courseCode and
        /// educationOrganizationId only, and the null link is omitted.
        /// </summary>
        public RalvoBexCourseReference(string courseCode = default, int? educationOrganizationId = default, Link link = default)
        {
            this.CourseCode = courseCode;
            this.EducationOrganizationId = educationOrganizationId;
            this.Link = link;
        }

        [DataMember(Name="courseCode", EmitDefaultValue=false)]
        public string CourseCode { get; set; }
        /// <summary>
        /// The default of int? is null, so an id of 0 is still written as
        /// "educationOrganizationId": 0. Only a missing id drops the key.
        /// </summary>
        [DataMember(Name="educationOrganizationId", EmitDefaultValue=false)]
        public int? EducationOrganizationId { get; set; }
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }

    /// <summary>
    /// A course transcript model with one numeric grade, one letter grade and a grade-level
    /// descriptor. Each is independently optional.
    /// </summary>
    [DataContract]
    public class RalvoBexCourseTranscript
    {
        /// <summary>
        /// Newtonsoft writes a double with a decimal point even when it is whole. For example, 93.5
        /// becomes 93.5 and 90 becomes 90.0. A null grade is left out rather than written as 0.
        /// </summary>
        [DataMember(Name="finalNumericGradeEarned", EmitDefaultValue=false)]
        public double? FinalNumericGradeEarned { get; set; }
        [DataMember(Name="finalLetterGradeEarned", EmitDefaultValue=false)]
        public string FinalLetterGradeEarned { get; set; }
        [DataMember(Name="whenTakenGradeLevelDescriptor", EmitDefaultValue=false)]
        public string WhenTakenGradeLevelDescriptor { get; set; }

        /// <summary>
        /// SerializeObject is called without a settings object, so any JsonConvert.DefaultSettings
        /// assigned elsewhere also apply. Formatting.Indented spreads the output over several lines
        /// with two-space indentation. Keys come from the DataMember names, and null members are
        /// skipped.
        /// </summary>
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// RalvoBexDisciplineAction and RalvoBexDisciplineIncident declare nothing. Incidents are
    /// addressed through RalvoBexDisciplineIncidentReference below, whose members are serialized.
    /// </summary>
    [DataContract]
    public class RalvoBexDisciplineAction
    {
    }

    [DataContract]
    public class RalvoBexDisciplineIncident
    {
    }

    /// <summary>
    /// Identifies an incident by incidentIdentifier together with schoolId. Both
    /// RalvoBexStudentDisciplineIncidentAssociation and
    /// RalvoBexStudentDisciplineIncidentBehaviorAssociation embed this type under
    /// "disciplineIncidentReference".
    /// </summary>
    [DataContract]
    public class RalvoBexDisciplineIncidentReference
    {
        /// <summary>
        /// All parameters are optional, and the constructor also serves as Newtonsoft's binding
        /// constructor. For example, {"incidentIdentifier": "17", "schoolId": 255901001} arrives as
        /// those two values with Link null.
        /// </summary>
        public RalvoBexDisciplineIncidentReference(string incidentIdentifier = default, int? schoolId = default, Link link = default)
        {
            this.IncidentIdentifier = incidentIdentifier;
            this.SchoolId = schoolId;
            this.Link = link;
        }

        [DataMember(Name="incidentIdentifier", EmitDefaultValue=false)]
        public string IncidentIdentifier { get; set; }
        [DataMember(Name="schoolId", EmitDefaultValue=false)]
        public int? SchoolId { get; set; }
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }

    /// <summary>
    /// The education content and education organization association classes through
    /// RalvoBexEducationOrganizationPeerAssociation serialize to {} for lack of [DataMember]
    /// members.
    /// </summary>
    [DataContract]
    public class RalvoBexEducationContent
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
    /// Carries only an education organization id and a link. RalvoBexCourse nests it under
    /// "educationOrganizationReference".
    /// </summary>
    [DataContract]
    public class RalvoBexEducationOrganizationReference
    {
        /// <summary>
        /// Passing only the id, as in new RalvoBexEducationOrganizationReference(255901), leaves
        /// Link null, and the output then holds the single key educationOrganizationId.
        /// </summary>
        public RalvoBexEducationOrganizationReference(int? educationOrganizationId = default, Link link = default)
        {
            this.EducationOrganizationId = educationOrganizationId;
            this.Link = link;
        }

        [DataMember(Name="educationOrganizationId", EmitDefaultValue=false)]
        public int? EducationOrganizationId { get; set; }
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }

    /// <summary>
    /// Another run of memberless models, through RalvoBexFunctionDimension. Nothing set on them in
    /// JSON survives a read.
    /// </summary>
    [DataContract]
    public class RalvoBexEducationServiceCenter
    {
    }

    [DataContract]
    public class RalvoBexFeederSchoolAssociation
    {
    }

    [DataContract]
    public class RalvoBexFunctionDimension
    {
    }

    /// <summary>
    /// RalvoBexGrade has a ToJson but no [DataMember] members. Under Newtonsoft's standard contract
    /// handling, ToJson therefore returns the text {} for every instance.
    /// </summary>
    [DataContract]
    public class RalvoBexGrade
    {
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// A grading period is keyed by four values: descriptor, sequence, school id and school year.
    /// The constructor takes them in that order, followed by the link.
    /// </summary>
    [DataContract]
    public class RalvoBexGradingPeriodReference
    {
        /// <summary>
        /// The int? members emit 0 because their default is null. For example, new
        /// RalvoBexGradingPeriodReference("Q", 0, 10, 2) writes periodSequence 0, schoolId 10 and
        /// schoolYear 2, and omits only link.
        /// </summary>
        public RalvoBexGradingPeriodReference(string gradingPeriodDescriptor = default, int? periodSequence = default, int? schoolId = default, int? schoolYear = default, Link link = default)
        {
            this.GradingPeriodDescriptor = gradingPeriodDescriptor;
            this.PeriodSequence = periodSequence;
            this.SchoolId = schoolId;
            this.SchoolYear = schoolYear;
            this.Link = link;
        }

        [DataMember(Name="gradingPeriodDescriptor", EmitDefaultValue=false)]
        public string GradingPeriodDescriptor { get; set; }
        [DataMember(Name="periodSequence", EmitDefaultValue=false)]
        public int? PeriodSequence { get; set; }
        [DataMember(Name="schoolId", EmitDefaultValue=false)]
        public int? SchoolId { get; set; }
        [DataMember(Name="schoolYear", EmitDefaultValue=false)]
        public int? SchoolYear { get; set; }
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }

    /// <summary>
    /// The learning-standard reference and the Local* finance and staffing classes through
    /// RalvoBexLocalEncumbrance have no serialized members.
    /// </summary>
    [DataContract]
    public class RalvoBexLearningStandardReference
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

    [DataContract]
    public class RalvoBexLocalEducationAgencyReference
    {
    }

    [DataContract]
    public class RalvoBexLocalEncumbrance
    {
    }

    /// <summary>
    /// Serialization reads and writes only the three contact lists and parentUniqueId. Because the
    /// element types of all three lists are memberless, the lists keep their lengths but not their
    /// entries' contents.
    /// </summary>
    [DataContract]
    public class RalvoBexParent
    {
        /// <summary>
        /// With RalvoBexParentAddress empty, three addresses serialize as "addresses": [{}, {},
        /// {}]. An empty list is written as [], and a null list is left out.
        /// </summary>
        [DataMember(Name="addresses", EmitDefaultValue=false)]
        public List<RalvoBexParentAddress> Addresses { get; set; }
        [DataMember(Name="telephones", EmitDefaultValue=false)]
        public List<RalvoBexParentTelephone> Telephones { get; set; }
        [DataMember(Name="electronicMails", EmitDefaultValue=false)]
        public List<RalvoBexParentElectronicMail> ElectronicMails { get; set; }
        [DataMember(Name="parentUniqueId", EmitDefaultValue=false)]
        public string ParentUniqueId { get; set; }

        /// <summary>
        /// For example, a parent with ParentUniqueId "P1", an empty Telephones list and the other
        /// lists null serializes to an object with "telephones": [] and "parentUniqueId": "P1" and
        /// no other keys.
        /// </summary>
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    [DataContract]
    public class RalvoBexParentAddress
    {
    }

    [DataContract]
    public class RalvoBexParentElectronicMail
    {
    }

    /// <summary>
    /// Identifies a parent by parentUniqueId alone, plus an optional link.
    /// RalvoBexStudentParentAssociation embeds it under "parentReference".
    /// </summary>
    [DataContract]
    public class RalvoBexParentReference
    {
        /// <summary>
        /// Both parameters are optional. Newtonsoft calls this constructor when it reads a
        /// reference, so a JSON object without parentUniqueId produces a reference whose
        /// ParentUniqueId is null.
        /// </summary>
        public RalvoBexParentReference(string parentUniqueId = default, Link link = default)
        {
            this.ParentUniqueId = parentUniqueId;
            this.Link = link;
        }

        [DataMember(Name="parentUniqueId", EmitDefaultValue=false)]
        public string ParentUniqueId { get; set; }
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }

    [DataContract]
    public class RalvoBexParentTelephone
    {
    }

    /// <summary>
    /// The post-secondary and program classes through RalvoBexProgramDimension carry no
    /// [DataMember] members, so each one serializes as {}.
    /// </summary>
    [DataContract]
    public class RalvoBexPostSecondaryEvent
    {
    }

    [DataContract]
    public class RalvoBexPostSecondaryInstitution
    {
    }

    [DataContract]
    public class RalvoBexProgram
    {
    }

    [DataContract]
    public class RalvoBexProgramDimension
    {
    }

    /// <summary>
    /// A program is keyed by education organization id, program name and program type descriptor.
    /// All three travel together with the optional link.
    /// </summary>
    [DataContract]
    public class RalvoBexProgramReference
    {
        /// <summary>
        /// The constructor takes the id before the two strings. For example, new
        /// RalvoBexProgramReference(255901, "Reading", "T") sets EducationOrganizationId 255901,
        /// ProgramName "Reading" and ProgramTypeDescriptor "T".
        /// </summary>
        public RalvoBexProgramReference(int? educationOrganizationId = default, string programName = default, string programTypeDescriptor = default, Link link = default)
        {
            this.EducationOrganizationId = educationOrganizationId;
            this.ProgramName = programName;
            this.ProgramTypeDescriptor = programTypeDescriptor;
            this.Link = link;
        }

        [DataMember(Name="educationOrganizationId", EmitDefaultValue=false)]
        public int? EducationOrganizationId { get; set; }
        [DataMember(Name="programName", EmitDefaultValue=false)]
        public string ProgramName { get; set; }
        [DataMember(Name="programTypeDescriptor", EmitDefaultValue=false)]
        public string ProgramTypeDescriptor { get; set; }
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }

    /// <summary>
    /// The project dimension, report card, restraint event and school models are memberless.
    /// </summary>
    [DataContract]
    public class RalvoBexProjectDimension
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

    /// <summary>
    /// Identifies a school by schoolId plus link. RalvoBexSession embeds it under
    /// "schoolReference".
    /// </summary>
    [DataContract]
    public class RalvoBexSchoolReference
    {
        public RalvoBexSchoolReference(int? schoolId = default, Link link = default)
        {
            this.SchoolId = schoolId;
            this.Link = link;
        }

        [DataMember(Name="schoolId", EmitDefaultValue=false)]
        public int? SchoolId { get; set; }
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }

    /// <summary>
    /// RalvoBexSchoolYearType is memberless. School years are carried by
    /// RalvoBexSchoolYearTypeReference below.
    /// </summary>
    [DataContract]
    public class RalvoBexSchoolYearType
    {
    }

    /// <summary>
    /// MelbeLix.Sdk.v6.Models.Entities also declares a class with this name, and that one has no
    /// members. A file that imports both namespaces must qualify the name, or the compiler reports
    /// it as ambiguous.
    /// </summary>
    [DataContract]
    public class RalvoBexSchoolYearTypeReference
    {
        /// <summary>
        /// Passing only schoolYear, as in new RalvoBexSchoolYearTypeReference(2), gives
        /// {"schoolYear": 2}. Note that 0 would still be written.
        /// </summary>
        public RalvoBexSchoolYearTypeReference(int? schoolYear = default, Link link = default)
        {
            this.SchoolYear = schoolYear;
            this.Link = link;
        }

        [DataMember(Name="schoolYear", EmitDefaultValue=false)]
        public int? SchoolYear { get; set; }
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }

    /// <summary>
    /// RalvoBexSection and RalvoBexSectionAttendanceTakenEvent have no serialized members.
    /// </summary>
    [DataContract]
    public class RalvoBexSection
    {
    }

    [DataContract]
    public class RalvoBexSectionAttendanceTakenEvent
    {
    }

    /// <summary>
    /// The session model with the most data in this file. It holds school and year references,
    /// academic weeks, grading periods, begin and end dates, a term descriptor, the instructional
    /// day count and an id.
    /// </summary>
    [DataContract]
    public class RalvoBexSession
    {
        /// <summary>
        /// All ten parameters are optional, so callers usually pass named arguments, for example
        /// new RalvoBexSession(sessionName: "Fall", totalInstructionalDays: 90). Newtonsoft uses
        /// this constructor to read a session, binding beginDate and endDate from their JSON
        /// strings.
        /// </summary>
        public RalvoBexSession(string sessionName = default, RalvoBexSchoolReference schoolReference = default, RalvoBexSchoolYearTypeReference schoolYearTypeReference = default, List<RalvoBexSessionAcademicWeek> academicWeeks = default, DateTime? beginDate = default, DateTime? endDate = default, List<RalvoBexSessionGradingPeriod> gradingPeriods = default, string termDescriptor = default, int? totalInstructionalDays = default, string id = default)
        {
            this.SessionName = sessionName;
            this.SchoolReference = schoolReference;
            this.SchoolYearTypeReference = schoolYearTypeReference;
            // RalvoBexSessionAcademicWeek is memberless, so every academic week serializes as {}.
            // Only the count of weeks survives a round trip.
            this.AcademicWeeks = academicWeeks;
            this.BeginDate = beginDate;
            this.EndDate = endDate;
            this.GradingPeriods = gradingPeriods;
            this.TermDescriptor = termDescriptor;
            this.TotalInstructionalDays = totalInstructionalDays;
            this.Id = id;
        }

        [DataMember(Name="gradingPeriods", EmitDefaultValue=false)]
        public List<RalvoBexSessionGradingPeriod> GradingPeriods { get; set; }
        [DataMember(Name="sessionName", EmitDefaultValue=false)]
        public string SessionName { get; set; }
        [DataMember(Name="schoolReference", EmitDefaultValue=false)]
        public RalvoBexSchoolReference SchoolReference { get; set; }
        [DataMember(Name="schoolYearTypeReference", EmitDefaultValue=false)]
        public RalvoBexSchoolYearTypeReference SchoolYearTypeReference { get; set; }
        [DataMember(Name="academicWeeks", EmitDefaultValue=false)]
        public List<RalvoBexSessionAcademicWeek> AcademicWeeks { get; set; }
        /// <summary>
        /// Newtonsoft writes DateTime values as ISO 8601 text. A value whose Kind is Unspecified
        /// has no offset, while Utc values end in Z. The nullable type lets an unset date be left
        /// out instead of written as DateTime.MinValue.
        /// </summary>
        [DataMember(Name="beginDate", EmitDefaultValue=false)]
        public DateTime? BeginDate { get; set; }
        [DataMember(Name="endDate", EmitDefaultValue=false)]
        public DateTime? EndDate { get; set; }
        [DataMember(Name="termDescriptor", EmitDefaultValue=false)]
        public string TermDescriptor { get; set; }
        /// <summary>
        /// A count of 0 is still written, because only null counts as the default for int?.
        /// </summary>
        [DataMember(Name="totalInstructionalDays", EmitDefaultValue=false)]
        public int? TotalInstructionalDays { get; set; }
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// Nested references become nested objects, and gradingPeriods becomes an array of objects
        /// that each hold one gradingPeriodReference object. Null members are omitted at every
        /// depth.
        /// </summary>
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    [DataContract]
    public class RalvoBexSessionAcademicWeek
    {
    }

    /// <summary>
    /// Wraps one grading period reference. This gives each entry in RalvoBexSession.GradingPeriods
    /// its own "gradingPeriodReference" key.
    /// </summary>
    [DataContract]
    public class RalvoBexSessionGradingPeriod
    {
        /// <summary>
        /// For example, new RalvoBexSessionGradingPeriod(new RalvoBexGradingPeriodReference("Q", 1,
        /// 10, 2)) serializes to {"gradingPeriodReference": {"gradingPeriodDescriptor": "Q",
        /// "periodSequence": 1, "schoolId": 10, "schoolYear": 2}}.
        /// </summary>
        public RalvoBexSessionGradingPeriod(RalvoBexGradingPeriodReference gradingPeriodReference = default)
        {
            this.GradingPeriodReference = gradingPeriodReference;
        }

        [DataMember(Name="gradingPeriodReference", EmitDefaultValue=false)]
        public RalvoBexGradingPeriodReference GradingPeriodReference { get; set; }
    }

    /// <summary>
    /// The source dimension, staff and student classes from here through
    /// RalvoBexStudentAcademicRecordRecognition carry no [DataMember] members.
    /// </summary>
    [DataContract]
    public class RalvoBexSourceDimension
    {
    }

    [DataContract]
    public class RalvoBexStaffAbsenceEvent
    {
    }

    [DataContract]
    public class RalvoBexStaffCohortAssociation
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
    public class RalvoBexStaffProgramAssociation
    {
    }

    [DataContract]
    public class RalvoBexStaffSchoolAssociation
    {
    }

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

    /// <summary>
    /// An academic record is keyed by four values: education organization id, school year, student
    /// unique id and term descriptor. They are given in that order before the link.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentAcademicRecordReference
    {
        /// <summary>
        /// Newtonsoft binds each of the five parameters by name when it reads the reference. Any
        /// key absent from the JSON arrives as null and is dropped again on output.
        /// </summary>
        public RalvoBexStudentAcademicRecordReference(int? educationOrganizationId = default, int? schoolYear = default, string studentUniqueId = default, string termDescriptor = default, Link link = default)
        {
            this.EducationOrganizationId = educationOrganizationId;
            this.SchoolYear = schoolYear;
            this.StudentUniqueId = studentUniqueId;
            this.TermDescriptor = termDescriptor;
            this.Link = link;
        }

        [DataMember(Name="educationOrganizationId", EmitDefaultValue=false)]
        public int? EducationOrganizationId { get; set; }
        [DataMember(Name="schoolYear", EmitDefaultValue=false)]
        public int? SchoolYear { get; set; }
        [DataMember(Name="studentUniqueId", EmitDefaultValue=false)]
        public string StudentUniqueId { get; set; }
        [DataMember(Name="termDescriptor", EmitDefaultValue=false)]
        public string TermDescriptor { get; set; }
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }

    [DataContract]
    public class RalvoBexStudentAcademicRecordReportCard
    {
    }

    [DataContract]
    public class RalvoBexStudentAssessmentEducationOrganizationAssociation
    {
    }

    /// <summary>
    /// Has no explicit constructor, so Newtonsoft creates it empty and then sets the four
    /// DataMember properties from matching keys.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentCTEProgramAssociation
    {
        /// <summary>
        /// RalvoBexStudentCTEProgramAssociationCTEProgram is memberless, so each element of this
        /// list serializes as {}.
        /// </summary>
        [DataMember(Name="ctePrograms", EmitDefaultValue=false)]
        public List<RalvoBexStudentCTEProgramAssociationCTEProgram> CtePrograms { get; set; }
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        [DataMember(Name="technicalSkillsAssessmentDescriptor", EmitDefaultValue=false)]
        public string TechnicalSkillsAssessmentDescriptor { get; set; }
        [DataMember(Name="endDate", EmitDefaultValue=false)]
        public DateTime? EndDate { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    [DataContract]
    public class RalvoBexStudentCTEProgramAssociationCTEProgram
    {
    }

    [DataContract]
    public class RalvoBexStudentCohortAssociation
    {
    }

    [DataContract]
    public class RalvoBexStudentCompetencyObjective
    {
    }

    /// <summary>
    /// Links a student and an incident through their two reference objects. Id is sent when it is
    /// set and left out when it is null.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentDisciplineIncidentAssociation
    {
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        [DataMember(Name="disciplineIncidentReference", EmitDefaultValue=false)]
        public RalvoBexDisciplineIncidentReference DisciplineIncidentReference { get; set; }
        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// The same reference pair as RalvoBexStudentDisciplineIncidentAssociation, plus an "ext"
    /// member. How "ext" serializes depends entirely on the members of the
    /// StudentDisciplineIncidentBehaviorAssociationExtensions type.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentDisciplineIncidentBehaviorAssociation
    {
        /// <summary>
        /// When Ext is null the "ext" key is omitted. When Ext is set, it is written as a nested
        /// object before studentReference.
        /// </summary>
        [DataMember(Name="ext", EmitDefaultValue=false)]
        public StudentDisciplineIncidentBehaviorAssociationExtensions Ext { get; set; }
        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public RalvoBexStudentReference StudentReference { get; set; }
        [DataMember(Name="disciplineIncidentReference", EmitDefaultValue=false)]
        public RalvoBexDisciplineIncidentReference DisciplineIncidentReference { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    [DataContract]
    public class RalvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode
    {
        /// <summary>
        /// The only public constructor, with one optional parameter. A missing descriptor leaves
        /// the property null, and the element then serializes as {}.
        /// </summary>
        public RalvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode(string disciplineIncidentParticipationCodeDescriptor = default)
        {
            this.DisciplineIncidentParticipationCodeDescriptor = disciplineIncidentParticipationCodeDescriptor;
        }

        [DataMember(Name="disciplineIncidentParticipationCodeDescriptor", EmitDefaultValue=false)]
        public string DisciplineIncidentParticipationCodeDescriptor { get; set; }
    }

    [DataContract]
    public class RalvoBexStudentDisciplineIncidentBehaviorAssociationWeapon
    {
    }

    /// <summary>
    /// The non-offender, education organization, homeless, intervention, language-instruction and
    /// neglected-or-delinquent classes through
    /// RalvoBexStudentNeglectedOrDelinquentProgramAssociation are memberless.
    /// </summary>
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
    public class RalvoBexStudentNeglectedOrDelinquentProgramAssociation
    {
    }

    /// <summary>
    /// Pairs a student reference with a parent reference. The parent is identified by
    /// ParentUniqueId in RalvoBexParentReference.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentParentAssociation
    {
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public RalvoBexStudentReference StudentReference { get; set; }
        [DataMember(Name="parentReference", EmitDefaultValue=false)]
        public RalvoBexParentReference ParentReference { get; set; }

        /// <summary>
        /// For example, with only ParentReference set to new RalvoBexParentReference("P1"), the
        /// output is one "parentReference" object holding "parentUniqueId": "P1", and no id or
        /// studentReference keys.
        /// </summary>
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// Only the exit side of a program association is modeled here: an optional end date and the
    /// reason-exited descriptor.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentProgramAssociation
    {
        [DataMember(Name="endDate", EmitDefaultValue=false)]
        public DateTime? EndDate { get; set; }
        [DataMember(Name="reasonExitedDescriptor", EmitDefaultValue=false)]
        public string ReasonExitedDescriptor { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    [DataContract]
    public class RalvoBexStudentProgramAttendanceEvent
    {
    }

    /// <summary>
    /// Identifies a student by studentUniqueId plus link. Several association models in this file
    /// embed it under "studentReference".
    /// </summary>
    [DataContract]
    public class RalvoBexStudentReference
    {
        /// <summary>
        /// new RalvoBexStudentReference("S1") serializes to {"studentUniqueId": "S1"}. The key is
        /// dropped entirely when the id is null.
        /// </summary>
        public RalvoBexStudentReference(string studentUniqueId = default, Link link = default)
        {
            this.StudentUniqueId = studentUniqueId;
            this.Link = link;
        }

        [DataMember(Name="studentUniqueId", EmitDefaultValue=false)]
        public string StudentUniqueId { get; set; }
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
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
    public class RalvoBexStudentSectionAssociationReference
    {
        /// <summary>
        /// All eight key parts are optional parameters, with beginDate first. For example, new
        /// RalvoBexStudentSectionAssociationReference(localCourseCode: "ALG", schoolId: 10) writes
        /// just localCourseCode and schoolId.
        /// </summary>
        public RalvoBexStudentSectionAssociationReference(DateTime? beginDate = default, string localCourseCode = default, int? schoolId = default, int? schoolYear = default, string sectionIdentifier = default, string sessionName = default, string studentUniqueId = default, Link link = default)
        {
            this.BeginDate = beginDate;
            this.LocalCourseCode = localCourseCode;
            this.SchoolId = schoolId;
            this.SchoolYear = schoolYear;
            this.SectionIdentifier = sectionIdentifier;
            this.SessionName = sessionName;
            this.StudentUniqueId = studentUniqueId;
            this.Link = link;
        }

        [DataMember(Name="beginDate", EmitDefaultValue=false)]
        public DateTime? BeginDate { get; set; }
        [DataMember(Name="localCourseCode", EmitDefaultValue=false)]
        public string LocalCourseCode { get; set; }
        [DataMember(Name="schoolId", EmitDefaultValue=false)]
        public int? SchoolId { get; set; }
        [DataMember(Name="schoolYear", EmitDefaultValue=false)]
        public int? SchoolYear { get; set; }
        [DataMember(Name="sectionIdentifier", EmitDefaultValue=false)]
        public string SectionIdentifier { get; set; }
        [DataMember(Name="sessionName", EmitDefaultValue=false)]
        public string SessionName { get; set; }
        [DataMember(Name="studentUniqueId", EmitDefaultValue=false)]
        public string StudentUniqueId { get; set; }
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }

    /// <summary>
    /// EndDate is the only serialized member. ToJson therefore returns {} whenever EndDate is null,
    /// and otherwise an object with a single endDate key.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentTitleIPartAProgramAssociation
    {
        [DataMember(Name="endDate", EmitDefaultValue=false)]
        public DateTime? EndDate { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// The services class and the survey classes through RalvoBexXLearningModalityProgramExtension
    /// carry no [DataMember] members.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentTitleIPartAProgramAssociationService
    {
    }

    [DataContract]
    public class RalvoBexSurvey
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
    public class RalvoBexSurveyResponse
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

    [DataContract]
    public class RalvoBexSurveySection
    {
    }

    [DataContract]
    public class RalvoBexSurveySectionAssociation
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
    public class RalvoBexXAssessmentRosterAssessmentAdministration
    {
    }

    [DataContract]
    public class RalvoBexXLearningModalityProgramExtension
    {
    }

    /// <summary>
    /// From here to the end, the classes come in Delete and KeyChange pairs named after the
    /// resource models above. None of them declares a member, so each one serializes to {}.
    /// </summary>
    [DataContract]
    public class TrackedChangesEdfixcrdcClassGroupDelete
    {
    }

    [DataContract]
    public class TrackedChangesEdfixcrdcClassGroupKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesEdfixcrdcCommunityProviderLocationDelete
    {
    }

    [DataContract]
    public class TrackedChangesEdfixcrdcCommunityProviderLocationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationKeyChange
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
    public class TrackedChangesRalvoBexAcademicWeekDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAcademicWeekKeyChange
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
    public class TrackedChangesRalvoBexAssessmentDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAssessmentItemDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAssessmentItemKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAssessmentKeyChange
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
    public class TrackedChangesRalvoBexBalanceSheetDimensionDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexBalanceSheetDimensionKeyChange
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
    public class TrackedChangesRalvoBexCalendarDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCalendarKeyChange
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
    public class TrackedChangesRalvoBexClassPeriodDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexClassPeriodKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCommunityProviderDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCommunityProviderKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCompetencyObjectiveDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCompetencyObjectiveKeyChange
    {
    }

    /// <summary>
    /// The course pair has no members of its own. RalvoBexCourse's own properties, such as
    /// courseCode, do not carry over to these classes through their names.
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexCourseDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCourseKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCourseOfferingDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCourseOfferingKeyChange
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

    [DataContract]
    public class TrackedChangesRalvoBexDisciplineActionDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexDisciplineActionKeyChange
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
    public class TrackedChangesRalvoBexEducationContentDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEducationContentKeyChange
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
    public class TrackedChangesRalvoBexEducationOrganizationNetworkAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEducationOrganizationNetworkAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEducationOrganizationNetworkDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEducationOrganizationNetworkKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEducationOrganizationPeerAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEducationOrganizationPeerAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEducationServiceCenterDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEducationServiceCenterKeyChange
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
    public class TrackedChangesRalvoBexFunctionDimensionDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexFunctionDimensionKeyChange
    {
    }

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

    [DataContract]
    public class TrackedChangesRalvoBexLocalEncumbranceDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLocalEncumbranceKeyChange
    {
    }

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
    public class TrackedChangesRalvoBexProjectDimensionDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexProjectDimensionKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexReportCardDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexReportCardKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexRestraintEventDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexRestraintEventKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSchoolDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSchoolKeyChange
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
    public class TrackedChangesRalvoBexSectionDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSectionKeyChange
    {
    }

    /// <summary>
    /// The session pair has no members either, unlike RalvoBexSession, so none of a session's dates
    /// or references appear in their JSON.
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexSessionDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSessionKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSourceDimensionDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSourceDimensionKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStaffAbsenceEventDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStaffAbsenceEventKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStaffCohortAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStaffCohortAssociationKeyChange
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
    public class TrackedChangesRalvoBexStaffLeaveDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStaffLeaveKeyChange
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
    public class TrackedChangesRalvoBexStudentAcademicRecordDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentAcademicRecordKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentAssessmentEducationOrganizationAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentAssessmentEducationOrganizationAssociationKeyChange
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

    [DataContract]
    public class TrackedChangesRalvoBexStudentCompetencyObjectiveDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentCompetencyObjectiveKeyChange
    {
    }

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
    public class TrackedChangesRalvoBexStudentHomelessProgramAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentHomelessProgramAssociationKeyChange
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

    [DataContract]
    public class TrackedChangesRalvoBexStudentInterventionAttendanceEventDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentInterventionAttendanceEventKeyChange
    {
    }

    /// <summary>
    /// TrackedChangesRalvoBexStudentKeyChange is placed after the intervention attendance pair
    /// instead of next to TrackedChangesRalvoBexStudentDelete. Look it up by name rather than by
    /// position.
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexStudentKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentParentAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentParentAssociationKeyChange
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
    public class TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSurveyDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSurveyKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSurveyProgramAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSurveyProgramAssociationKeyChange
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
    public class TrackedChangesRalvoBexSurveyResponseDelete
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
    public class TrackedChangesRalvoBexSurveyResponseKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSurveyResponseStaffTargetAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSurveyResponseStaffTargetAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSurveySectionAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSurveySectionAssociationKeyChange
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

    /// <summary>
    /// The final pair follows the same rule: with no [DataMember] members, every property of a JSON
    /// object read into either class is dropped.
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexXAssessmentRosterAssessmentAdministrationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexXAssessmentRosterAssessmentAdministrationKeyChange
    {
    }
}
