// Models the API classes name and no file of the first commit declares. A model has only
// the properties that code reads or sets; JSON names are camelCase as the API uses them.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace MelbeLix.Sdk.Models.Resources
{
    /// <summary>
    /// Wraps a NeCalendarDateExtension under the JSON key "Ne", which keeps its capital letter,
    /// unlike the camelCase keys used elsewhere in this namespace. NeCalendarDateExtension has no
    /// data members, so a non-null Ne serializes as {"Ne":{}}. A null Ne drops the key, and the
    /// wrapper serializes as {}.
    /// </summary>
    [DataContract]
    public class CalendarDateExtensions
    {
        /// <summary>
        /// Every parameter is optional, so new CalendarDateExtensions() compiles and leaves Ne
        /// null. The constructor stores the object reference it is given, so later changes to that
        /// instance show up through Ne.
        /// </summary>
        public CalendarDateExtensions(NeCalendarDateExtension ne = default)
        {
            this.Ne = ne;
        }

        /// <summary>
        /// EmitDefaultValue=false makes both DataContractSerializer and Json.NET leave out a null
        /// Ne instead of writing "Ne": null.
        /// </summary>
        [DataMember(Name="Ne", EmitDefaultValue=false)]
        public NeCalendarDateExtension Ne { get; set; }
    }

    /// <summary>
    /// Has the same wrapper shape as CalendarDateExtensions. The inner NeDisciplineActionExtension
    /// has two data members, so a set Ne can serialize to a non-empty object such as
    /// {"Ne":{"gfsaExpulsionModifiedToLessThanOneYear":true}}.
    /// </summary>
    [DataContract]
    public class DisciplineActionExtensions
    {
        /// <summary>
        /// With no argument, Ne stays null and the wrapper serializes as {}. To send the extension,
        /// a caller must pass an instance here or assign one to Ne afterwards.
        /// </summary>
        public DisciplineActionExtensions(NeDisciplineActionExtension ne = default)
        {
            this.Ne = ne;
        }

        /// <summary>
        /// The JSON key is the literal "Ne". The nested fields are reached as
        /// Ne.GfsaExpulsionModifiedToLessThanOneYear and Ne.UnilateralRemovalDescriptor.
        /// </summary>
        [DataMember(Name="Ne", EmitDefaultValue=false)]
        public NeDisciplineActionExtension Ne { get; set; }
    }

    /// <summary>
    /// Worked example: new DisciplineIncidentExtensions(new
    /// NeDisciplineIncidentExtension(shootingIndicator: true)) serializes as
    /// {"Ne":{"shootingIndicator":true}}. HomicideIndicator is left null, so its key is omitted.
    /// </summary>
    [DataContract]
    public class DisciplineIncidentExtensions
    {
        /// <summary>
        /// The optional parameter makes a parameterless call legal. Ne is then null and nothing
        /// under "Ne" is emitted.
        /// </summary>
        public DisciplineIncidentExtensions(NeDisciplineIncidentExtension ne = default)
        {
            this.Ne = ne;
        }

        /// <summary>
        /// Holds the two nullable incident flags. Each flag is emitted only when it is non-null.
        /// </summary>
        [DataMember(Name="Ne", EmitDefaultValue=false)]
        public NeDisciplineIncidentExtension Ne { get; set; }
    }

    /// <summary>
    /// Holds nothing but a list of restraint category entries. The element type has no data
    /// members, so each element serializes as {}. A list of two entries therefore writes
    /// "restraintCategories":[{},{}].
    /// </summary>
    [DataContract]
    public class EdfixcrdcRestraintEventExtension
    {
        /// <summary>
        /// EmitDefaultValue=false drops the key only when the list reference is null. An empty list
        /// is not the default value, so it is written as [].
        /// </summary>
        [DataMember(Name="restraintCategories", EmitDefaultValue=false)]
        public List<EdfixcrdcRestraintEventExtensionRestraintCategory> RestraintCategories { get; set; }
    }

    /// <summary>
    /// Declares no data members. Under Json.NET's default settings, any fields on an incoming
    /// category object are ignored when it is read, so every element serializes back as {}.
    /// </summary>
    [DataContract]
    public class EdfixcrdcRestraintEventExtensionRestraintCategory
    {
    }

    /// <summary>
    /// Declares no members and only has the implicit parameterless constructor. Serializing it
    /// always gives {}, and no response fields are kept on it.
    /// </summary>
    [DataContract]
    public class InlineResponse200
    {
    }

    /// <summary>
    /// Adds nothing to its base type, so its members and JSON shape come entirely from
    /// MelbeLix.Sdk.v3.Models.EnrollmentComposites.Link. Declaring it here lets every reference
    /// model in this namespace type its Link property without a namespace qualifier.
    /// </summary>
    public class Link : MelbeLix.Sdk.v3.Models.EnrollmentComposites.Link
    {
    }

    /// <summary>
    /// Has no data members. CalendarDateExtensions.Ne therefore serializes as {} whenever it is
    /// set.
    /// </summary>
    [DataContract]
    public class NeCalendarDateExtension
    {
    }

    /// <summary>
    /// Has no constructor, so it is filled through property setters or an object initializer. Both
    /// members start as null and stay out of the JSON until they are set.
    /// </summary>
    [DataContract]
    public class NeDisciplineActionExtension
    {
        /// <summary>
        /// Using bool? instead of bool lets false reach the JSON. The default of bool? is null, so
        /// EmitDefaultValue=false drops only null, and an explicit false is written as false.
        /// </summary>
        [DataMember(Name="gfsaExpulsionModifiedToLessThanOneYear", EmitDefaultValue=false)]
        public bool? GfsaExpulsionModifiedToLessThanOneYear { get; set; }
        /// <summary>
        /// The descriptor is a plain string with no format check here. Any non-null string is sent
        /// exactly as set, including an empty one, and only null is dropped.
        /// </summary>
        [DataMember(Name="unilateralRemovalDescriptor", EmitDefaultValue=false)]
        public string UnilateralRemovalDescriptor { get; set; }
    }

    /// <summary>
    /// Models two nullable incident flags. DisciplineIncidentExtensions reaches it through its Ne
    /// property.
    /// </summary>
    [DataContract]
    public class NeDisciplineIncidentExtension
    {
        /// <summary>
        /// Both flags are optional and can be passed by name. For example, new
        /// NeDisciplineIncidentExtension(shootingIndicator: true) sets only ShootingIndicator and
        /// leaves HomicideIndicator null.
        /// </summary>
        public NeDisciplineIncidentExtension(bool? homicideIndicator = default, bool? shootingIndicator = default)
        {
            this.HomicideIndicator = homicideIndicator;
            this.ShootingIndicator = shootingIndicator;
        }

        /// <summary>
        /// A null value omits the key, while true and false are both written. Three states can
        /// therefore be sent: unset, true and false.
        /// </summary>
        [DataMember(Name="homicideIndicator", EmitDefaultValue=false)]
        public bool? HomicideIndicator { get; set; }
        /// <summary>
        /// Follows the same three-state rule as HomicideIndicator: null is omitted, and true or
        /// false is written.
        /// </summary>
        [DataMember(Name="shootingIndicator", EmitDefaultValue=false)]
        public bool? ShootingIndicator { get; set; }
    }

    /// <summary>
    /// Models only the resource id. The serialized form has at most one key, "id".
    /// </summary>
    [DataContract]
    public class NeEmergencyExclusion
    {
        /// <summary>
        /// The id is kept as a string. No parsing or format check happens here.
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// Serializes through Json.NET with indentation, so only [DataMember] properties appear and
        /// null ones are skipped. For example, an Id of "x1" gives three lines: {, then "id": "x1"
        /// indented two spaces, then }. A null Id gives just {}.
        /// </summary>
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// Holds an id, a reason descriptor and a nested student reference. A fully set instance
    /// serializes as {"id":…,"eventReasonDescriptor":…,"studentReference":{"studentUniqueId":…}}.
    /// </summary>
    [DataContract]
    public class NeIdeaEvent
    {
        /// <summary>
        /// Null until set. While null it is omitted from ToJson output.
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        /// <summary>
        /// The descriptor string is passed through unchanged. Only null is dropped.
        /// </summary>
        [DataMember(Name="eventReasonDescriptor", EmitDefaultValue=false)]
        public string EventReasonDescriptor { get; set; }

        /// <summary>
        /// Serializes as a nested object, not as a flat id. Inside it, any null StudentUniqueId or
        /// Link is omitted as well.
        /// </summary>
        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        /// <summary>
        /// Produces indented JSON containing only the members that are set. For example, if only
        /// EventReasonDescriptor is set, the output has that single key.
        /// </summary>
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// Wraps one delivery descriptor. NeSectionExtension.Deliveries is a list of these.
    /// </summary>
    [DataContract]
    public class NeSectionDelivery
    {
        /// <summary>
        /// The optional parameter allows new NeSectionDelivery(), which leaves the descriptor null,
        /// so the element serializes as {}.
        /// </summary>
        public NeSectionDelivery(string sectionDeliveryDescriptor = default)
        {
            this.SectionDeliveryDescriptor = sectionDeliveryDescriptor;
        }

        /// <summary>
        /// The only data member. An element with this value null becomes an empty object inside the
        /// deliveries array.
        /// </summary>
        [DataMember(Name="sectionDeliveryDescriptor", EmitDefaultValue=false)]
        public string SectionDeliveryDescriptor { get; set; }
    }

    /// <summary>
    /// Worked example: Deliveries = a list holding new NeSectionDelivery("d1") serializes as
    /// {"deliveries":[{"sectionDeliveryDescriptor":"d1"}]}.
    /// </summary>
    [DataContract]
    public class NeSectionExtension
    {
        /// <summary>
        /// A null list is omitted, while an empty list is written as []. Elements keep the order
        /// they have in the list.
        /// </summary>
        [DataMember(Name="deliveries", EmitDefaultValue=false)]
        public List<NeSectionDelivery> Deliveries { get; set; }
    }

    /// <summary>
    /// Combines four nullable flags with a weapons list. It uses the same weapon element type as
    /// RalvoBexStudentDisciplineIncidentBehaviorAssociation.Weapons, so weapon objects can be
    /// shared between the two lists without conversion.
    /// </summary>
    [DataContract]
    public class NeStudentDisciplineIncidentBehaviorAssociationExtension
    {
        /// <summary>
        /// The parameter order differs from the property declaration order below. Four of the
        /// parameters are bool?, so a positional call that swaps two of them still compiles;
        /// passing arguments by name avoids such a swap.
        /// </summary>
        public NeStudentDisciplineIncidentBehaviorAssociationExtension(bool? gunFreeSchoolViolation = default, bool? referralToLawEnforcement = default, bool? schoolRelatedArrestIndicator = default, bool? seriousBodilyInjury = default, List<RalvoBexStudentDisciplineIncidentBehaviorAssociationWeapon> weapons = default)
        {
            this.GunFreeSchoolViolation = gunFreeSchoolViolation;
            this.ReferralToLawEnforcement = referralToLawEnforcement;
            this.SchoolRelatedArrestIndicator = schoolRelatedArrestIndicator;
            this.SeriousBodilyInjury = seriousBodilyInjury;
            this.Weapons = weapons;
        }

        /// <summary>
        /// The list reference passed to the constructor is stored as-is, so adding to the caller's
        /// list afterwards also changes what is serialized.
        /// </summary>
        [DataMember(Name="weapons", EmitDefaultValue=false)]
        public List<RalvoBexStudentDisciplineIncidentBehaviorAssociationWeapon> Weapons { get; set; }
        /// <summary>
        /// Uses the nullable rule again: false is written and null is omitted.
        /// </summary>
        [DataMember(Name="seriousBodilyInjury", EmitDefaultValue=false)]
        public bool? SeriousBodilyInjury { get; set; }
        /// <summary>
        /// Same rule: false is written and null is omitted.
        /// </summary>
        [DataMember(Name="referralToLawEnforcement", EmitDefaultValue=false)]
        public bool? ReferralToLawEnforcement { get; set; }
        /// <summary>
        /// Same rule: false is written and null is omitted.
        /// </summary>
        [DataMember(Name="schoolRelatedArrestIndicator", EmitDefaultValue=false)]
        public bool? SchoolRelatedArrestIndicator { get; set; }
        /// <summary>
        /// Same rule: false is written and null is omitted.
        /// </summary>
        [DataMember(Name="gunFreeSchoolViolation", EmitDefaultValue=false)]
        public bool? GunFreeSchoolViolation { get; set; }
    }

    /// <summary>
    /// Holds an id and a student reference, and has no constructor. Instances are built with object
    /// initializers.
    /// </summary>
    [DataContract]
    public class NeStudentEarlyLearningProgramAssociation
    {
        /// <summary>
        /// Null until set. ToJson omits it while it is null.
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        /// <summary>
        /// Nested as an object under "studentReference".
        /// </summary>
        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        /// <summary>
        /// Returns indented JSON of the set members only. An instance with neither member set
        /// serializes as {}.
        /// </summary>
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// Holds a single immigrant indicator descriptor string.
    /// </summary>
    [DataContract]
    public class NeStudentEducationOrganizationAssociationExtension
    {
        /// <summary>
        /// When no argument is passed, the descriptor stays null and the extension serializes as
        /// {}.
        /// </summary>
        public NeStudentEducationOrganizationAssociationExtension(string immigrantIndicatorDescriptor = default)
        {
            this.ImmigrantIndicatorDescriptor = immigrantIndicatorDescriptor;
        }

        /// <summary>
        /// Passed through unchanged. Only null is dropped.
        /// </summary>
        [DataMember(Name="immigrantIndicatorDescriptor", EmitDefaultValue=false)]
        public string ImmigrantIndicatorDescriptor { get; set; }
    }

    /// <summary>
    /// The constructor covers two of the three flags. TestedProficientOnScreener has no constructor
    /// parameter and can only be set through its property.
    /// </summary>
    [DataContract]
    public class NeStudentLanguageInstructionProgramAssociationExtension
    {
        /// <summary>
        /// Both parameters are optional. TestedProficientOnScreener is not touched here, so it
        /// stays null unless assigned later.
        /// </summary>
        public NeStudentLanguageInstructionProgramAssociationExtension(bool? dismissedViaIEPReview = default, bool? redesignatedEnglishFluent = default)
        {
            this.DismissedViaIEPReview = dismissedViaIEPReview;
            this.RedesignatedEnglishFluent = redesignatedEnglishFluent;
        }

        /// <summary>
        /// A three-state flag: null is omitted, and true or false is written.
        /// </summary>
        [DataMember(Name="dismissedViaIEPReview", EmitDefaultValue=false)]
        public bool? DismissedViaIEPReview { get; set; }
        /// <summary>
        /// Same three-state rule as DismissedViaIEPReview.
        /// </summary>
        [DataMember(Name="redesignatedEnglishFluent", EmitDefaultValue=false)]
        public bool? RedesignatedEnglishFluent { get; set; }
        /// <summary>
        /// Only reachable through the setter or an object initializer. It is null after
        /// construction.
        /// </summary>
        [DataMember(Name="testedProficientOnScreener", EmitDefaultValue=false)]
        public bool? TestedProficientOnScreener { get; set; }
    }

    /// <summary>
    /// RalvoBexProgram.Ext has this type. With no data members, a set Ext serializes as "ext":{}
    /// and a null one is dropped.
    /// </summary>
    [DataContract]
    public class ProgramExtensions
    {
    }

    /// <summary>
    /// Declares no members and no constructor. Instances can only serialize as {}.
    /// </summary>
    [DataContract]
    public class RalvoBexAcademicWeek
    {
    }

    /// <summary>
    /// Has no data members, so it serializes as {}. Under Json.NET's default settings, fields in a
    /// payload are ignored when it is read.
    /// </summary>
    [DataContract]
    public class RalvoBexAssessment
    {
    }

    [DataContract]
    public class RalvoBexAssessmentAdministration
    {
    }

    [DataContract]
    public class RalvoBexAssessmentAdministrationParticipation
    {
    }

    [DataContract]
    public class RalvoBexAssessmentBatteryPart
    {
    }

    [DataContract]
    public class RalvoBexBalanceSheetDimension
    {
    }

    /// <summary>
    /// Models only the resource id. The ToJson output is either {} or a single "id" key.
    /// </summary>
    [DataContract]
    public class RalvoBexCalendar
    {
        /// <summary>
        /// Null until set. The string form of the id is not checked here.
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// Indented Json.NET output. For example, Id "cal1" gives a single indented line "id":
        /// "cal1" between the braces.
        /// </summary>
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// Follows the same id-only shape as RalvoBexCalendar.
    /// </summary>
    [DataContract]
    public class RalvoBexCalendarDate
    {
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// Gives {} when Id is null, because the only data member is then omitted.
        /// </summary>
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// Wraps a single calendar event descriptor.
    /// </summary>
    [DataContract]
    public class RalvoBexCalendarDateCalendarEvent
    {
        /// <summary>
        /// A parameterless call leaves the descriptor null.
        /// </summary>
        public RalvoBexCalendarDateCalendarEvent(string calendarEventDescriptor = default)
        {
            this.CalendarEventDescriptor = calendarEventDescriptor;
        }

        /// <summary>
        /// Passed through unchanged. Only null is dropped.
        /// </summary>
        [DataMember(Name="calendarEventDescriptor", EmitDefaultValue=false)]
        public string CalendarEventDescriptor { get; set; }
    }

    /// <summary>
    /// Names a calendar by code, school and year, plus a separate Link. For example, new
    /// RalvoBexCalendarReference("c1", 100) serializes as {"calendarCode":"c1","schoolId":100},
    /// because SchoolYear and Link are still null.
    /// </summary>
    [DataContract]
    public class RalvoBexCalendarReference
    {
        /// <summary>
        /// The parameter order is calendarCode, schoolId, schoolYear, link. Because schoolId is
        /// long? and schoolYear is int?, an int literal such as 100 in the second position converts
        /// to long? implicitly.
        /// </summary>
        public RalvoBexCalendarReference(string calendarCode = default, long? schoolId = default, int? schoolYear = default, Link link = default)
        {
            this.CalendarCode = calendarCode;
            this.SchoolId = schoolId;
            this.SchoolYear = schoolYear;
            this.Link = link;
        }

        /// <summary>
        /// The code string is sent exactly as given.
        /// </summary>
        [DataMember(Name="calendarCode", EmitDefaultValue=false)]
        public string CalendarCode { get; set; }
        /// <summary>
        /// Typed long? so ids above int.MaxValue (2147483647) fit. A null value is omitted.
        /// </summary>
        [DataMember(Name="schoolId", EmitDefaultValue=false)]
        public long? SchoolId { get; set; }
        /// <summary>
        /// int? means that null is omitted, while 0 is written.
        /// </summary>
        [DataMember(Name="schoolYear", EmitDefaultValue=false)]
        public int? SchoolYear { get; set; }
        /// <summary>
        /// Nested as an object whose shape comes from the Link base type.
        /// </summary>
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }

    /// <summary>
    /// No data members. It always serializes as {}.
    /// </summary>
    [DataContract]
    public class RalvoBexClassPeriod
    {
    }

    /// <summary>
    /// Names a class period by its name and school id.
    /// </summary>
    [DataContract]
    public class RalvoBexClassPeriodReference
    {
        /// <summary>
        /// All parameters are optional. Leaving them out gives a reference that serializes as {}.
        /// </summary>
        public RalvoBexClassPeriodReference(string classPeriodName = default, long? schoolId = default, Link link = default)
        {
            this.ClassPeriodName = classPeriodName;
            this.SchoolId = schoolId;
            this.Link = link;
        }

        /// <summary>
        /// Forms part of the key together with SchoolId.
        /// </summary>
        [DataMember(Name="classPeriodName", EmitDefaultValue=false)]
        public string ClassPeriodName { get; set; }
        /// <summary>
        /// long? so large ids fit. A null value is omitted.
        /// </summary>
        [DataMember(Name="schoolId", EmitDefaultValue=false)]
        public long? SchoolId { get; set; }
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }

    /// <summary>
    /// Models only the resource id.
    /// </summary>
    [DataContract]
    public class RalvoBexCohort
    {
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        public string ToJson()
        {
            // Gives {} when Id is null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// Names a cohort by identifier and education organization id. It is nested inside
    /// RalvoBexStaffCohortAssociation and RalvoBexStudentCohortAssociation.
    /// </summary>
    [DataContract]
    public class RalvoBexCohortReference
    {
        /// <summary>
        /// The parameters are cohortIdentifier, then educationOrganizationId, then link. None of
        /// them is checked.
        /// </summary>
        public RalvoBexCohortReference(string cohortIdentifier = default, long? educationOrganizationId = default, Link link = default)
        {
            this.CohortIdentifier = cohortIdentifier;
            this.EducationOrganizationId = educationOrganizationId;
            this.Link = link;
        }

        /// <summary>
        /// Sent exactly as given.
        /// </summary>
        [DataMember(Name="cohortIdentifier", EmitDefaultValue=false)]
        public string CohortIdentifier { get; set; }
        /// <summary>
        /// long? so large ids fit. Null is omitted.
        /// </summary>
        [DataMember(Name="educationOrganizationId", EmitDefaultValue=false)]
        public long? EducationOrganizationId { get; set; }
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }

    /// <summary>
    /// Three of its lists hold element types with no data members, so each element serializes as
    /// {}. Only contactUniqueId carries an actual value in the JSON.
    /// </summary>
    [DataContract]
    public class RalvoBexContact
    {
        /// <summary>
        /// A null list is omitted, but an empty list is written as []. Each element is written as
        /// {}.
        /// </summary>
        [DataMember(Name="addresses", EmitDefaultValue=false)]
        public List<RalvoBexContactAddress> Addresses { get; set; }
        /// <summary>
        /// The one scalar key of the contact. It is null until set.
        /// </summary>
        [DataMember(Name="contactUniqueId", EmitDefaultValue=false)]
        public string ContactUniqueId { get; set; }
        /// <summary>
        /// Follows the same list rule as Addresses.
        /// </summary>
        [DataMember(Name="telephones", EmitDefaultValue=false)]
        public List<RalvoBexContactTelephone> Telephones { get; set; }
        /// <summary>
        /// Follows the same list rule as Addresses.
        /// </summary>
        [DataMember(Name="electronicMails", EmitDefaultValue=false)]
        public List<RalvoBexContactElectronicMail> ElectronicMails { get; set; }

        /// <summary>
        /// Example: ContactUniqueId "c9" with an empty Addresses list and null Telephones and
        /// ElectronicMails serializes with two keys, "addresses": [] and "contactUniqueId": "c9".
        /// </summary>
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    [DataContract]
    public class RalvoBexContactAddress
    {
    }

    [DataContract]
    public class RalvoBexContactElectronicMail
    {
    }

    /// <summary>
    /// Names a contact by its unique id. RalvoBexStudentContactAssociation nests it under
    /// "contactReference".
    /// </summary>
    [DataContract]
    public class RalvoBexContactReference
    {
        /// <summary>
        /// Both parameters are optional. new RalvoBexContactReference("c9") leaves Link null.
        /// </summary>
        public RalvoBexContactReference(string contactUniqueId = default, Link link = default)
        {
            this.ContactUniqueId = contactUniqueId;
            this.Link = link;
        }

        /// <summary>
        /// The key of the contact. It is sent exactly as given.
        /// </summary>
        [DataMember(Name="contactUniqueId", EmitDefaultValue=false)]
        public string ContactUniqueId { get; set; }
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }

    [DataContract]
    public class RalvoBexContactTelephone
    {
    }

    /// <summary>
    /// Has no ToJson helper and no id member. Calling JsonConvert.SerializeObject on it directly
    /// gives the same set-members-only output as the helpers elsewhere in this namespace.
    /// </summary>
    [DataContract]
    public class RalvoBexCourse
    {
        /// <summary>
        /// Each element carries one subject descriptor. A null list is omitted.
        /// </summary>
        [DataMember(Name="academicSubjects", EmitDefaultValue=false)]
        public List<RalvoBexCourseAcademicSubject> AcademicSubjects { get; set; }
        [DataMember(Name="careerPathwayDescriptor", EmitDefaultValue=false)]
        public string CareerPathwayDescriptor { get; set; }
        [DataMember(Name="courseCode", EmitDefaultValue=false)]
        public string CourseCode { get; set; }
        [DataMember(Name="courseDescription", EmitDefaultValue=false)]
        public string CourseDescription { get; set; }
        [DataMember(Name="courseTitle", EmitDefaultValue=false)]
        public string CourseTitle { get; set; }
        /// <summary>
        /// Nested as {"educationOrganizationId":…}, and its Link is included when set.
        /// </summary>
        [DataMember(Name="educationOrganizationReference", EmitDefaultValue=false)]
        public RalvoBexEducationOrganizationReference EducationOrganizationReference { get; set; }
        /// <summary>
        /// The element type has no data members, so each code serializes as {}.
        /// </summary>
        [DataMember(Name="identificationCodes", EmitDefaultValue=false)]
        public List<RalvoBexCourseIdentificationCode> IdentificationCodes { get; set; }
        /// <summary>
        /// Each element carries one level characteristic descriptor.
        /// </summary>
        [DataMember(Name="levelCharacteristics", EmitDefaultValue=false)]
        public List<RalvoBexCourseLevelCharacteristic> LevelCharacteristics { get; set; }
    }

    /// <summary>
    /// Wraps one academic subject descriptor string.
    /// </summary>
    [DataContract]
    public class RalvoBexCourseAcademicSubject
    {
        [DataMember(Name="academicSubjectDescriptor", EmitDefaultValue=false)]
        public string AcademicSubjectDescriptor { get; set; }
    }

    [DataContract]
    public class RalvoBexCourseIdentificationCode
    {
    }

    /// <summary>
    /// Wraps one course level characteristic descriptor string.
    /// </summary>
    [DataContract]
    public class RalvoBexCourseLevelCharacteristic
    {
        [DataMember(Name="courseLevelCharacteristicDescriptor", EmitDefaultValue=false)]
        public string CourseLevelCharacteristicDescriptor { get; set; }
    }

    /// <summary>
    /// Links a course and a session through two nested references, and adds a local course code and
    /// planned time.
    /// </summary>
    [DataContract]
    public class RalvoBexCourseOffering
    {
        /// <summary>
        /// int? so a planned time of 0 is still written. Only null is omitted.
        /// </summary>
        [DataMember(Name="instructionalTimePlanned", EmitDefaultValue=false)]
        public int? InstructionalTimePlanned { get; set; }
        [DataMember(Name="localCourseCode", EmitDefaultValue=false)]
        public string LocalCourseCode { get; set; }
        /// <summary>
        /// Nested as {"courseCode":…,"educationOrganizationId":…}.
        /// </summary>
        [DataMember(Name="courseReference", EmitDefaultValue=false)]
        public RalvoBexCourseReference CourseReference { get; set; }
        /// <summary>
        /// Nested as {"schoolId":…,"schoolYear":…,"sessionName":…}.
        /// </summary>
        [DataMember(Name="sessionReference", EmitDefaultValue=false)]
        public RalvoBexSessionReference SessionReference { get; set; }
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        public string ToJson()
        {
            // Writes indented JSON of the set members. Nested references expand inline as objects.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// Names a course offering by four key parts: local course code, school id, school year and
    /// session name. RalvoBexSectionReference uses the same four parts plus sectionIdentifier.
    /// </summary>
    [DataContract]
    public class RalvoBexCourseOfferingReference
    {
        /// <summary>
        /// The parameter order is localCourseCode, schoolId, schoolYear, sessionName, link. Both
        /// string parameters can be swapped without a compile error, so passing them by name is
        /// clearer.
        /// </summary>
        public RalvoBexCourseOfferingReference(string localCourseCode = default, long? schoolId = default, int? schoolYear = default, string sessionName = default, Link link = default)
        {
            this.LocalCourseCode = localCourseCode;
            this.SchoolId = schoolId;
            this.SchoolYear = schoolYear;
            this.SessionName = sessionName;
            this.Link = link;
        }

        [DataMember(Name="localCourseCode", EmitDefaultValue=false)]
        public string LocalCourseCode { get; set; }
        /// <summary>
        /// long? so large ids fit. Null is omitted.
        /// </summary>
        [DataMember(Name="schoolId", EmitDefaultValue=false)]
        public long? SchoolId { get; set; }
        /// <summary>
        /// int?, so 0 would be written and only null is omitted.
        /// </summary>
        [DataMember(Name="schoolYear", EmitDefaultValue=false)]
        public int? SchoolYear { get; set; }
        [DataMember(Name="sessionName", EmitDefaultValue=false)]
        public string SessionName { get; set; }
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }

    /// <summary>
    /// Names a course by code and education organization id.
    /// </summary>
    [DataContract]
    public class RalvoBexCourseReference
    {
        /// <summary>
        /// All parameters are optional. new RalvoBexCourseReference() serializes as {}.
        /// </summary>
        public RalvoBexCourseReference(string courseCode = default, long? educationOrganizationId = default, Link link = default)
        {
            this.CourseCode = courseCode;
            this.EducationOrganizationId = educationOrganizationId;
            this.Link = link;
        }

        [DataMember(Name="courseCode", EmitDefaultValue=false)]
        public string CourseCode { get; set; }
        [DataMember(Name="educationOrganizationId", EmitDefaultValue=false)]
        public long? EducationOrganizationId { get; set; }
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }

    /// <summary>
    /// Holds grades, grade level and institution name fields, plus a nested academic record
    /// reference.
    /// </summary>
    [DataContract]
    public class RalvoBexCourseTranscript
    {
        /// <summary>
        /// double? means a grade of 0 is still written. Json.NET writes a whole number such as 88
        /// as 88.0.
        /// </summary>
        [DataMember(Name="finalNumericGradeEarned", EmitDefaultValue=false)]
        public double? FinalNumericGradeEarned { get; set; }
        /// <summary>
        /// The letter grade is a free string, not checked here.
        /// </summary>
        [DataMember(Name="finalLetterGradeEarned", EmitDefaultValue=false)]
        public string FinalLetterGradeEarned { get; set; }
        [DataMember(Name="whenTakenGradeLevelDescriptor", EmitDefaultValue=false)]
        public string WhenTakenGradeLevelDescriptor { get; set; }
        [DataMember(Name="externalEducationOrganizationNameOfInstitution", EmitDefaultValue=false)]
        public string ExternalEducationOrganizationNameOfInstitution { get; set; }
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        [DataMember(Name="assigningOrganizationIdentificationCode", EmitDefaultValue=false)]
        public string AssigningOrganizationIdentificationCode { get; set; }
        /// <summary>
        /// Nested with the five-part academic record key described on
        /// RalvoBexStudentAcademicRecordReference.
        /// </summary>
        [DataMember(Name="studentAcademicRecordReference", EmitDefaultValue=false)]
        public RalvoBexStudentAcademicRecordReference StudentAcademicRecordReference { get; set; }

        public string ToJson()
        {
            // Gives indented JSON. An instance with only FinalNumericGradeEarned = 88 serializes
            // to a single "finalNumericGradeEarned": 88.0 entry.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    [DataContract]
    public class RalvoBexCourseTranscriptAlternativeCourseIdentificationCode
    {
    }

    /// <summary>
    /// Wraps one credit category descriptor string.
    /// </summary>
    [DataContract]
    public class RalvoBexCourseTranscriptCreditCategory
    {
        /// <summary>
        /// A parameterless call leaves the descriptor null, and the object serializes as {}.
        /// </summary>
        public RalvoBexCourseTranscriptCreditCategory(string creditCategoryDescriptor = default)
        {
            this.CreditCategoryDescriptor = creditCategoryDescriptor;
        }

        [DataMember(Name="creditCategoryDescriptor", EmitDefaultValue=false)]
        public string CreditCategoryDescriptor { get; set; }
    }

    [DataContract]
    public class RalvoBexCredentialReference
    {
    }

    /// <summary>
    /// Carries only a Link. Without one, it serializes as {}.
    /// </summary>
    [DataContract]
    public class RalvoBexCrisisEventReference
    {
        /// <summary>
        /// The optional link can be left out, which gives a reference with no data.
        /// </summary>
        public RalvoBexCrisisEventReference(Link link = default)
        {
            this.Link = link;
        }

        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }

    /// <summary>
    /// Unlike every other model in this namespace, its members are lower-case and one of them is a
    /// non-nullable int. Because of EmitDefaultValue=false, an order of 0 is left out of the JSON
    /// while 1 or more is written, and a payload without "order" reads back as 0.
    /// </summary>
    [DataContract]
    public class RalvoBexDependancy
    {
        /// <summary>
        /// Plain int: the default is 0, so 0 cannot be told apart from a missing value after a
        /// round trip.
        /// </summary>
        [DataMember(Name="order", EmitDefaultValue=false)]
        public int order { get; set; }
        /// <summary>
        /// The resource name string. Null is omitted.
        /// </summary>
        [DataMember(Name="resource", EmitDefaultValue=false)]
        public string resource { get; set; }
    }

    /// <summary>
    /// Holds an id, a student reference and a list of behavior association wrappers.
    /// </summary>
    [DataContract]
    public class RalvoBexDisciplineAction
    {
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        /// <summary>
        /// Each element wraps exactly one
        /// RalvoBexStudentDisciplineIncidentBehaviorAssociationReference under
        /// "studentDisciplineIncidentBehaviorAssociationReference".
        /// </summary>
        [DataMember(Name="studentDisciplineIncidentBehaviorAssociations", EmitDefaultValue=false)]
        public List<RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation> StudentDisciplineIncidentBehaviorAssociations { get; set; }
        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        public string ToJson()
        {
            // Indented output of the set members. An empty association list is written as [].
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// Wraps one discipline descriptor string.
    /// </summary>
    [DataContract]
    public class RalvoBexDisciplineActionDiscipline
    {
        public RalvoBexDisciplineActionDiscipline(string disciplineDescriptor = default)
        {
            this.DisciplineDescriptor = disciplineDescriptor;
        }

        [DataMember(Name="disciplineDescriptor", EmitDefaultValue=false)]
        public string DisciplineDescriptor { get; set; }
    }

    /// <summary>
    /// Exists only to nest one reference one level deep inside RalvoBexDisciplineAction's list.
    /// </summary>
    [DataContract]
    public class RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation
    {
        /// <summary>
        /// A parameterless call leaves the reference null, and the element then serializes as {}.
        /// </summary>
        public RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation(RalvoBexStudentDisciplineIncidentBehaviorAssociationReference studentDisciplineIncidentBehaviorAssociationReference = default)
        {
            this.StudentDisciplineIncidentBehaviorAssociationReference = studentDisciplineIncidentBehaviorAssociationReference;
        }

        [DataMember(Name="studentDisciplineIncidentBehaviorAssociationReference", EmitDefaultValue=false)]
        public RalvoBexStudentDisciplineIncidentBehaviorAssociationReference StudentDisciplineIncidentBehaviorAssociationReference { get; set; }
    }

    /// <summary>
    /// Models only the resource id.
    /// </summary>
    [DataContract]
    public class RalvoBexDisciplineIncident
    {
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// Names an incident by identifier and school id.
    /// </summary>
    [DataContract]
    public class RalvoBexDisciplineIncidentReference
    {
        /// <summary>
        /// The parameters are incidentIdentifier, schoolId, link. Nothing is checked.
        /// </summary>
        public RalvoBexDisciplineIncidentReference(string incidentIdentifier = default, long? schoolId = default, Link link = default)
        {
            this.IncidentIdentifier = incidentIdentifier;
            this.SchoolId = schoolId;
            this.Link = link;
        }

        [DataMember(Name="incidentIdentifier", EmitDefaultValue=false)]
        public string IncidentIdentifier { get; set; }
        [DataMember(Name="schoolId", EmitDefaultValue=false)]
        public long? SchoolId { get; set; }
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }

    /// <summary>
    /// Carries one identification code string. RalvoBexLocalEducationAgency.IdentificationCodes and
    /// RalvoBexSchool.IdentificationCodes both use this type.
    /// </summary>
    [DataContract]
    public class RalvoBexEducationOrganizationIdentificationCode
    {
        [DataMember(Name="identificationCode", EmitDefaultValue=false)]
        public string IdentificationCode { get; set; }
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
    /// Names an education organization by its numeric id alone.
    /// </summary>
    [DataContract]
    public class RalvoBexEducationOrganizationReference
    {
        /// <summary>
        /// Both parameters are optional. new RalvoBexEducationOrganizationReference(5) serializes
        /// as {"educationOrganizationId":5}.
        /// </summary>
        public RalvoBexEducationOrganizationReference(long? educationOrganizationId = default, Link link = default)
        {
            this.EducationOrganizationId = educationOrganizationId;
            this.Link = link;
        }

        [DataMember(Name="educationOrganizationId", EmitDefaultValue=false)]
        public long? EducationOrganizationId { get; set; }
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }

    [DataContract]
    public class RalvoBexEducationServiceCenter
    {
    }

    [DataContract]
    public class RalvoBexFundDimension
    {
    }

    /// <summary>
    /// Holds an id and the student section association it belongs to.
    /// </summary>
    [DataContract]
    public class RalvoBexGrade
    {
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        /// <summary>
        /// Nested with the eight-part key described on RalvoBexStudentSectionAssociationReference.
        /// </summary>
        [DataMember(Name="studentSectionAssociationReference", EmitDefaultValue=false)]
        public RalvoBexStudentSectionAssociationReference StudentSectionAssociationReference { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    [DataContract]
    public class RalvoBexGradebookEntry
    {
    }

    /// <summary>
    /// Declares no data members. Its ToJson therefore always returns {}.
    /// </summary>
    [DataContract]
    public class RalvoBexGradingPeriod
    {

        /// <summary>
        /// There is no [DataMember] here, so Json.NET writes an empty object whatever the instance
        /// holds.
        /// </summary>
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// Names a grading period by descriptor, name, school id and school year.
    /// </summary>
    [DataContract]
    public class RalvoBexGradingPeriodReference
    {
        /// <summary>
        /// Two leading string parameters, gradingPeriodDescriptor and gradingPeriodName, can be
        /// swapped silently in a positional call.
        /// </summary>
        public RalvoBexGradingPeriodReference(string gradingPeriodDescriptor = default, string gradingPeriodName = default, long? schoolId = default, int? schoolYear = default, Link link = default)
        {
            this.GradingPeriodDescriptor = gradingPeriodDescriptor;
            this.GradingPeriodName = gradingPeriodName;
            this.SchoolId = schoolId;
            this.SchoolYear = schoolYear;
            this.Link = link;
        }

        [DataMember(Name="gradingPeriodDescriptor", EmitDefaultValue=false)]
        public string GradingPeriodDescriptor { get; set; }
        [DataMember(Name="gradingPeriodName", EmitDefaultValue=false)]
        public string GradingPeriodName { get; set; }
        [DataMember(Name="schoolId", EmitDefaultValue=false)]
        public long? SchoolId { get; set; }
        [DataMember(Name="schoolYear", EmitDefaultValue=false)]
        public int? SchoolYear { get; set; }
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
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
    public class RalvoBexLearningStandardEquivalenceAssociation
    {
    }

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

    /// <summary>
    /// Holds a name, a numeric id and identification codes, and has no ToJson helper.
    /// </summary>
    [DataContract]
    public class RalvoBexLocalEducationAgency
    {
        [DataMember(Name="identificationCodes", EmitDefaultValue=false)]
        public List<RalvoBexEducationOrganizationIdentificationCode> IdentificationCodes { get; set; }
        [DataMember(Name="nameOfInstitution", EmitDefaultValue=false)]
        public string NameOfInstitution { get; set; }
        /// <summary>
        /// long? so large ids fit. Null is omitted.
        /// </summary>
        [DataMember(Name="localEducationAgencyId", EmitDefaultValue=false)]
        public long? LocalEducationAgencyId { get; set; }
    }

    [DataContract]
    public class RalvoBexLocalEducationAgencyIdentificationCode
    {
    }

    /// <summary>
    /// The constructor takes educationOrganizationId first, then localEducationAgencyId, which is
    /// the reverse of the property declaration order. Both are long?, so a positional call that
    /// swaps them still compiles.
    /// </summary>
    [DataContract]
    public class RalvoBexLocalEducationAgencyReference
    {
        /// <summary>
        /// Example: new RalvoBexLocalEducationAgencyReference(null, 7) sets only
        /// LocalEducationAgencyId and serializes as {"localEducationAgencyId":7}.
        /// </summary>
        public RalvoBexLocalEducationAgencyReference(long? educationOrganizationId = default, long? localEducationAgencyId = default, Link link = default)
        {
            this.EducationOrganizationId = educationOrganizationId;
            this.LocalEducationAgencyId = localEducationAgencyId;
            this.Link = link;
        }

        [DataMember(Name="localEducationAgencyId", EmitDefaultValue=false)]
        public long? LocalEducationAgencyId { get; set; }
        [DataMember(Name="educationOrganizationId", EmitDefaultValue=false)]
        public long? EducationOrganizationId { get; set; }
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }

    [DataContract]
    public class RalvoBexLocalEncumbrance
    {
    }

    [DataContract]
    public class RalvoBexLocalPayroll
    {
    }

    /// <summary>
    /// Declares no data members, so its ToJson always returns {}.
    /// </summary>
    [DataContract]
    public class RalvoBexLocation
    {

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// Names a location by classroom code and school id.
    /// </summary>
    [DataContract]
    public class RalvoBexLocationReference
    {
        /// <summary>
        /// All parameters are optional. Missing ones stay null and are omitted.
        /// </summary>
        public RalvoBexLocationReference(string classroomIdentificationCode = default, long? schoolId = default, Link link = default)
        {
            this.ClassroomIdentificationCode = classroomIdentificationCode;
            this.SchoolId = schoolId;
            this.Link = link;
        }

        [DataMember(Name="classroomIdentificationCode", EmitDefaultValue=false)]
        public string ClassroomIdentificationCode { get; set; }
        [DataMember(Name="schoolId", EmitDefaultValue=false)]
        public long? SchoolId { get; set; }
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }

    [DataContract]
    public class RalvoBexObjectDimension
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
    public class RalvoBexOperationalUnitDimension
    {
    }

    [DataContract]
    public class RalvoBexOrganizationDepartment
    {
    }

    [DataContract]
    public class RalvoBexPostSecondaryEvent
    {
    }

    [DataContract]
    public class RalvoBexPostSecondaryInstitution
    {
    }

    /// <summary>
    /// Holds an id, a program name, a program id string and an extension object.
    /// </summary>
    [DataContract]
    public class RalvoBexProgram
    {
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        [DataMember(Name="programName", EmitDefaultValue=false)]
        public string ProgramName { get; set; }
        /// <summary>
        /// Typed ProgramExtensions, which has no data members. A set Ext writes "ext":{}.
        /// </summary>
        [DataMember(Name="ext", EmitDefaultValue=false)]
        public ProgramExtensions Ext { get; set; }
        /// <summary>
        /// ProgramId is a string here, not a number, so it is sent quoted.
        /// </summary>
        [DataMember(Name="programId", EmitDefaultValue=false)]
        public string ProgramId { get; set; }

        public string ToJson()
        {
            // Indented output of the set members. Note that "programName" and "programId" appear
            // as two separate keys.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    [DataContract]
    public class RalvoBexProgramDimension
    {
    }

    [DataContract]
    public class RalvoBexProgramEvaluationReference
    {
    }

    /// <summary>
    /// The constructor sets Name, which is written under "name". ProgramName is a separate key,
    /// "programName", with no constructor parameter, so the two values can differ or both appear.
    /// </summary>
    [DataContract]
    public class RalvoBexProgramReference
    {
        /// <summary>
        /// The parameter order is educationOrganizationId, name, programTypeDescriptor, link.
        /// ProgramName stays null unless it is assigned afterwards.
        /// </summary>
        public RalvoBexProgramReference(long? educationOrganizationId = default, string name = default, string programTypeDescriptor = default, Link link = default)
        {
            this.EducationOrganizationId = educationOrganizationId;
            this.Name = name;
            this.ProgramTypeDescriptor = programTypeDescriptor;
            this.Link = link;
        }

        [DataMember(Name="educationOrganizationId", EmitDefaultValue=false)]
        public long? EducationOrganizationId { get; set; }
        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }
        /// <summary>
        /// Only reachable through its setter. It is independent of Name.
        /// </summary>
        [DataMember(Name="programName", EmitDefaultValue=false)]
        public string ProgramName { get; set; }
        [DataMember(Name="programTypeDescriptor", EmitDefaultValue=false)]
        public string ProgramTypeDescriptor { get; set; }
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }

    [DataContract]
    public class RalvoBexProjectDimension
    {
    }

    [DataContract]
    public class RalvoBexReportCard
    {
    }

    /// <summary>
    /// Holds an id, an extension object and a student reference.
    /// </summary>
    [DataContract]
    public class RalvoBexRestraintEvent
    {
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        /// <summary>
        /// Typed RestraintEventExtensions. A null value drops the "ext" key.
        /// </summary>
        [DataMember(Name="ext", EmitDefaultValue=false)]
        public RestraintEventExtensions Ext { get; set; }

        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// Has many scalar descriptors and several lists, most of whose element types have no data
    /// members. Those list elements serialize as {}, so only the list lengths survive
    /// serialization.
    /// </summary>
    [DataContract]
    public class RalvoBexSchool
    {
        /// <summary>
        /// long? school id. A null value is omitted.
        /// </summary>
        [DataMember(Name="schoolId", EmitDefaultValue=false)]
        public long? SchoolId { get; set; }
        /// <summary>
        /// Each element serializes as {}. An empty list is written as [].
        /// </summary>
        [DataMember(Name="educationOrganizationCategories", EmitDefaultValue=false)]
        public List<RalvoBexSchoolEducationOrganizationCategory> EducationOrganizationCategories { get; set; }
        [DataMember(Name="gradeLevels", EmitDefaultValue=false)]
        public List<RalvoBexSchoolGradeLevel> GradeLevels { get; set; }
        /// <summary>
        /// Nested as {"schoolYear":…} with an optional Link.
        /// </summary>
        [DataMember(Name="charterApprovalSchoolYearTypeReference", EmitDefaultValue=false)]
        public RalvoBexSchoolYearTypeReference CharterApprovalSchoolYearTypeReference { get; set; }
        /// <summary>
        /// Nested with both LocalEducationAgencyId and EducationOrganizationId when they are set.
        /// </summary>
        [DataMember(Name="localEducationAgencyReference", EmitDefaultValue=false)]
        public RalvoBexLocalEducationAgencyReference LocalEducationAgencyReference { get; set; }
        [DataMember(Name="addresses", EmitDefaultValue=false)]
        public List<RalvoBexSchoolAddress> Addresses { get; set; }
        [DataMember(Name="administrativeFundingControlDescriptor", EmitDefaultValue=false)]
        public string AdministrativeFundingControlDescriptor { get; set; }
        [DataMember(Name="charterApprovalAgencyTypeDescriptor", EmitDefaultValue=false)]
        public string CharterApprovalAgencyTypeDescriptor { get; set; }
        [DataMember(Name="charterStatusDescriptor", EmitDefaultValue=false)]
        public string CharterStatusDescriptor { get; set; }
        /// <summary>
        /// Shares its element type with RalvoBexLocalEducationAgency, so codes can move between the
        /// two models unchanged.
        /// </summary>
        [DataMember(Name="identificationCodes", EmitDefaultValue=false)]
        public List<RalvoBexEducationOrganizationIdentificationCode> IdentificationCodes { get; set; }
        [DataMember(Name="institutionTelephones", EmitDefaultValue=false)]
        public List<RalvoBexSchoolInstitutionTelephone> InstitutionTelephones { get; set; }
        [DataMember(Name="internationalAddresses", EmitDefaultValue=false)]
        public List<RalvoBexSchoolInternationalAddress> InternationalAddresses { get; set; }
        [DataMember(Name="internetAccessDescriptor", EmitDefaultValue=false)]
        public string InternetAccessDescriptor { get; set; }
        [DataMember(Name="magnetSpecialProgramEmphasisSchoolDescriptor", EmitDefaultValue=false)]
        public string MagnetSpecialProgramEmphasisSchoolDescriptor { get; set; }
        [DataMember(Name="nameOfInstitution", EmitDefaultValue=false)]
        public string NameOfInstitution { get; set; }
        [DataMember(Name="operationalStatusDescriptor", EmitDefaultValue=false)]
        public string OperationalStatusDescriptor { get; set; }
        [DataMember(Name="schoolCategories", EmitDefaultValue=false)]
        public List<RalvoBexSchoolSchoolCategory> SchoolCategories { get; set; }
        [DataMember(Name="schoolTypeDescriptor", EmitDefaultValue=false)]
        public string SchoolTypeDescriptor { get; set; }
        [DataMember(Name="shortNameOfInstitution", EmitDefaultValue=false)]
        public string ShortNameOfInstitution { get; set; }
        [DataMember(Name="titleIPartASchoolDesignationDescriptor", EmitDefaultValue=false)]
        public string TitleIPartASchoolDesignationDescriptor { get; set; }
        /// <summary>
        /// Sent as a plain string. No URL check is done here.
        /// </summary>
        [DataMember(Name="webSite", EmitDefaultValue=false)]
        public string WebSite { get; set; }
        /// <summary>
        /// Typed SchoolExtensions, which has no data members. A set Ext writes "ext":{}.
        /// </summary>
        [DataMember(Name="ext", EmitDefaultValue=false)]
        public SchoolExtensions Ext { get; set; }

        public string ToJson()
        {
            // Indented output. Example: only SchoolId = 10 and NameOfInstitution = "North" set
            // gives exactly those two keys.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    [DataContract]
    public class RalvoBexSchoolAddress
    {
    }

    [DataContract]
    public class RalvoBexSchoolEducationOrganizationCategory
    {
    }

    [DataContract]
    public class RalvoBexSchoolGradeLevel
    {
    }

    [DataContract]
    public class RalvoBexSchoolIdentificationCode
    {
    }

    [DataContract]
    public class RalvoBexSchoolInstitutionTelephone
    {
    }

    [DataContract]
    public class RalvoBexSchoolInternationalAddress
    {
    }

    /// <summary>
    /// Names a school by id. RalvoBexSection, RalvoBexSession and RalvoBexStaffSchoolAssociation
    /// nest it.
    /// </summary>
    [DataContract]
    public class RalvoBexSchoolReference
    {
        /// <summary>
        /// new RalvoBexSchoolReference(10) serializes as {"schoolId":10}.
        /// </summary>
        public RalvoBexSchoolReference(long? schoolId = default, Link link = default)
        {
            this.SchoolId = schoolId;
            this.Link = link;
        }

        [DataMember(Name="schoolId", EmitDefaultValue=false)]
        public long? SchoolId { get; set; }
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }

    [DataContract]
    public class RalvoBexSchoolSchoolCategory
    {
    }

    /// <summary>
    /// Holds only an id and has no ToJson helper.
    /// </summary>
    [DataContract]
    public class RalvoBexSchoolYearType
    {
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
    }

    /// <summary>
    /// Names a school year by number alone.
    /// </summary>
    [DataContract]
    public class RalvoBexSchoolYearTypeReference
    {
        /// <summary>
        /// int? year. A null value is omitted and 0 would be written.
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
    /// The constructor sets five members. SequenceOfCourse and Ext have no parameters and must be
    /// assigned afterwards.
    /// </summary>
    [DataContract]
    public class RalvoBexSection
    {
        /// <summary>
        /// The parameter order is id, sectionIdentifier, courseOfferingReference,
        /// locationReference, schoolReference. The nested reference objects are stored by
        /// reference, not copied.
        /// </summary>
        public RalvoBexSection(string id = default, string sectionIdentifier = default, RalvoBexCourseOfferingReference courseOfferingReference = default, RalvoBexLocationReference locationReference = default, RalvoBexSchoolReference schoolReference = default)
        {
            this.Id = id;
            this.SectionIdentifier = sectionIdentifier;
            this.CourseOfferingReference = courseOfferingReference;
            this.LocationReference = locationReference;
            this.SchoolReference = schoolReference;
        }

        [DataMember(Name="locationReference", EmitDefaultValue=false)]
        public RalvoBexLocationReference LocationReference { get; set; }
        [DataMember(Name="schoolReference", EmitDefaultValue=false)]
        public RalvoBexSchoolReference SchoolReference { get; set; }
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        /// <summary>
        /// int?, so a sequence of 0 is written and only null is omitted.
        /// </summary>
        [DataMember(Name="sequenceOfCourse", EmitDefaultValue=false)]
        public int? SequenceOfCourse { get; set; }
        /// <summary>
        /// Typed SectionExtensions. A null value drops "ext".
        /// </summary>
        [DataMember(Name="ext", EmitDefaultValue=false)]
        public SectionExtensions Ext { get; set; }
        [DataMember(Name="courseOfferingReference", EmitDefaultValue=false)]
        public RalvoBexCourseOfferingReference CourseOfferingReference { get; set; }
        [DataMember(Name="sectionIdentifier", EmitDefaultValue=false)]
        public string SectionIdentifier { get; set; }

        public string ToJson()
        {
            // Indented output with each set reference expanded inline.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// Carries the course offering key (local course code, school id, school year, session name)
    /// plus sectionIdentifier.
    /// </summary>
    [DataContract]
    public class RalvoBexSectionReference
    {
        /// <summary>
        /// Three string parameters (localCourseCode, sectionIdentifier, sessionName) can be swapped
        /// without a compile error, so passing them by name keeps them straight.
        /// </summary>
        public RalvoBexSectionReference(string localCourseCode = default, long? schoolId = default, int? schoolYear = default, string sectionIdentifier = default, string sessionName = default, Link link = default)
        {
            this.LocalCourseCode = localCourseCode;
            this.SchoolId = schoolId;
            this.SchoolYear = schoolYear;
            this.SectionIdentifier = sectionIdentifier;
            this.SessionName = sessionName;
            this.Link = link;
        }

        [DataMember(Name="localCourseCode", EmitDefaultValue=false)]
        public string LocalCourseCode { get; set; }
        [DataMember(Name="schoolId", EmitDefaultValue=false)]
        public long? SchoolId { get; set; }
        [DataMember(Name="schoolYear", EmitDefaultValue=false)]
        public int? SchoolYear { get; set; }
        [DataMember(Name="sectionIdentifier", EmitDefaultValue=false)]
        public string SectionIdentifier { get; set; }
        [DataMember(Name="sessionName", EmitDefaultValue=false)]
        public string SessionName { get; set; }
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }

    /// <summary>
    /// Holds a session's name, school, year, dates, term, instructional day count, academic weeks
    /// and grading periods.
    /// </summary>
    [DataContract]
    public class RalvoBexSession
    {
        /// <summary>
        /// Ten optional parameters, with id last. The two dates are stored as given, without being
        /// compared to each other.
        /// </summary>
        public RalvoBexSession(string sessionName = default, RalvoBexSchoolReference schoolReference = default, RalvoBexSchoolYearTypeReference schoolYearTypeReference = default, List<RalvoBexSessionAcademicWeek> academicWeeks = default, DateTime? beginDate = default, DateTime? endDate = default, List<RalvoBexSessionGradingPeriod> gradingPeriods = default, string termDescriptor = default, int? totalInstructionalDays = default, string id = default)
        {
            this.SessionName = sessionName;
            this.SchoolReference = schoolReference;
            this.SchoolYearTypeReference = schoolYearTypeReference;
            this.AcademicWeeks = academicWeeks;
            this.BeginDate = beginDate;
            this.EndDate = endDate;
            this.GradingPeriods = gradingPeriods;
            this.TermDescriptor = termDescriptor;
            this.TotalInstructionalDays = totalInstructionalDays;
            this.Id = id;
        }

        [DataMember(Name="sessionName", EmitDefaultValue=false)]
        public string SessionName { get; set; }
        [DataMember(Name="schoolReference", EmitDefaultValue=false)]
        public RalvoBexSchoolReference SchoolReference { get; set; }
        [DataMember(Name="schoolYearTypeReference", EmitDefaultValue=false)]
        public RalvoBexSchoolYearTypeReference SchoolYearTypeReference { get; set; }
        /// <summary>
        /// The element type has no data members, so each week serializes as {}.
        /// </summary>
        [DataMember(Name="academicWeeks", EmitDefaultValue=false)]
        public List<RalvoBexSessionAcademicWeek> AcademicWeeks { get; set; }
        /// <summary>
        /// DateTime? means null is omitted. Json.NET writes a set value in ISO 8601 form, with a
        /// midnight time part for a date-only value.
        /// </summary>
        [DataMember(Name="beginDate", EmitDefaultValue=false)]
        public DateTime? BeginDate { get; set; }
        [DataMember(Name="endDate", EmitDefaultValue=false)]
        public DateTime? EndDate { get; set; }
        [DataMember(Name="termDescriptor", EmitDefaultValue=false)]
        public string TermDescriptor { get; set; }
        /// <summary>
        /// int?, so 0 days is written and only null is omitted.
        /// </summary>
        [DataMember(Name="totalInstructionalDays", EmitDefaultValue=false)]
        public int? TotalInstructionalDays { get; set; }
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        /// <summary>
        /// Each element nests one grading period reference.
        /// </summary>
        [DataMember(Name="gradingPeriods", EmitDefaultValue=false)]
        public List<RalvoBexSessionGradingPeriod> GradingPeriods { get; set; }

        public string ToJson()
        {
            // Indented output of the set members, including nested references and lists.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    [DataContract]
    public class RalvoBexSessionAcademicWeek
    {
    }

    /// <summary>
    /// Wraps one grading period reference under "gradingPeriodReference".
    /// </summary>
    [DataContract]
    public class RalvoBexSessionGradingPeriod
    {
        public RalvoBexSessionGradingPeriod(RalvoBexGradingPeriodReference gradingPeriodReference = default)
        {
            this.GradingPeriodReference = gradingPeriodReference;
        }

        [DataMember(Name="gradingPeriodReference", EmitDefaultValue=false)]
        public RalvoBexGradingPeriodReference GradingPeriodReference { get; set; }
    }

    /// <summary>
    /// Names a session by school id, school year and session name.
    /// </summary>
    [DataContract]
    public class RalvoBexSessionReference
    {
        /// <summary>
        /// The parameter order is schoolId, schoolYear, sessionName, link.
        /// </summary>
        public RalvoBexSessionReference(long? schoolId = default, int? schoolYear = default, string sessionName = default, Link link = default)
        {
            this.SchoolId = schoolId;
            this.SchoolYear = schoolYear;
            this.SessionName = sessionName;
            this.Link = link;
        }

        [DataMember(Name="schoolId", EmitDefaultValue=false)]
        public long? SchoolId { get; set; }
        [DataMember(Name="schoolYear", EmitDefaultValue=false)]
        public int? SchoolYear { get; set; }
        [DataMember(Name="sessionName", EmitDefaultValue=false)]
        public string SessionName { get; set; }
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }

    /// <summary>
    /// Holds first name, last surname and unique id, and has no ToJson helper.
    /// </summary>
    [DataContract]
    public class RalvoBexStaff
    {
        [DataMember(Name="firstName", EmitDefaultValue=false)]
        public string FirstName { get; set; }
        [DataMember(Name="lastSurname", EmitDefaultValue=false)]
        public string LastSurname { get; set; }
        /// <summary>
        /// The key string that RalvoBexStaffReference carries.
        /// </summary>
        [DataMember(Name="staffUniqueId", EmitDefaultValue=false)]
        public string StaffUniqueId { get; set; }
    }

    [DataContract]
    public class RalvoBexStaffAbsenceEvent
    {
    }

    /// <summary>
    /// Links a staff member to a cohort from a begin date.
    /// </summary>
    [DataContract]
    public class RalvoBexStaffCohortAssociation
    {
        /// <summary>
        /// The parameter order is id, beginDate, cohortReference, staffReference. Each nested
        /// reference is stored by reference.
        /// </summary>
        public RalvoBexStaffCohortAssociation(string id = default, DateTime? beginDate = default, RalvoBexCohortReference cohortReference = default, RalvoBexStaffReference staffReference = default)
        {
            this.Id = id;
            this.BeginDate = beginDate;
            this.CohortReference = cohortReference;
            this.StaffReference = staffReference;
        }

        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        [DataMember(Name="beginDate", EmitDefaultValue=false)]
        public DateTime? BeginDate { get; set; }
        [DataMember(Name="cohortReference", EmitDefaultValue=false)]
        public RalvoBexCohortReference CohortReference { get; set; }
        [DataMember(Name="staffReference", EmitDefaultValue=false)]
        public RalvoBexStaffReference StaffReference { get; set; }

        public string ToJson()
        {
            // Indented output. The cohort and staff references nest as objects.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    [DataContract]
    public class RalvoBexStaffDisciplineIncidentAssociation
    {
    }

    /// <summary>
    /// Holds an end date and an id only.
    /// </summary>
    [DataContract]
    public class RalvoBexStaffEducationOrganizationAssignmentAssociation
    {
        /// <summary>
        /// A null end date is omitted. A set one is written in ISO 8601 form.
        /// </summary>
        [DataMember(Name="endDate", EmitDefaultValue=false)]
        public DateTime? EndDate { get; set; }

        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// Models only the resource id.
    /// </summary>
    [DataContract]
    public class RalvoBexStaffEducationOrganizationContactAssociation
    {
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    [DataContract]
    public class RalvoBexStaffEducationOrganizationContactAssociationAddress
    {
    }

    [DataContract]
    public class RalvoBexStaffEducationOrganizationEmploymentAssociationReference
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

    /// <summary>
    /// Names a staff member by unique id.
    /// </summary>
    [DataContract]
    public class RalvoBexStaffReference
    {
        /// <summary>
        /// new RalvoBexStaffReference("s1") serializes as {"staffUniqueId":"s1"}.
        /// </summary>
        public RalvoBexStaffReference(string staffUniqueId = default, Link link = default)
        {
            this.StaffUniqueId = staffUniqueId;
            this.Link = link;
        }

        [DataMember(Name="staffUniqueId", EmitDefaultValue=false)]
        public string StaffUniqueId { get; set; }
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }

    /// <summary>
    /// The constructor's first parameter is named localId but sets Id, which is written under "id".
    /// </summary>
    [DataContract]
    public class RalvoBexStaffSchoolAssociation
    {
        /// <summary>
        /// Example: new RalvoBexStaffSchoolAssociation(localId: "a1") gives Id "a1", and the other
        /// members stay null.
        /// </summary>
        public RalvoBexStaffSchoolAssociation(string localId = default, string programAssignmentDescriptor = default, RalvoBexSchoolReference schoolReference = default, RalvoBexStaffReference staffReference = default)
        {
            this.Id = localId;
            this.ProgramAssignmentDescriptor = programAssignmentDescriptor;
            this.SchoolReference = schoolReference;
            this.StaffReference = staffReference;
        }

        [DataMember(Name="programAssignmentDescriptor", EmitDefaultValue=false)]
        public string ProgramAssignmentDescriptor { get; set; }
        [DataMember(Name="schoolReference", EmitDefaultValue=false)]
        public RalvoBexSchoolReference SchoolReference { get; set; }
        [DataMember(Name="staffReference", EmitDefaultValue=false)]
        public RalvoBexStaffReference StaffReference { get; set; }
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// Links staff to a section over a date range.
    /// </summary>
    [DataContract]
    public class RalvoBexStaffSectionAssociation
    {
        [DataMember(Name="beginDate", EmitDefaultValue=false)]
        public DateTime? BeginDate { get; set; }
        [DataMember(Name="endDate", EmitDefaultValue=false)]
        public DateTime? EndDate { get; set; }
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        /// <summary>
        /// Nested with the five-part section key.
        /// </summary>
        [DataMember(Name="sectionReference", EmitDefaultValue=false)]
        public RalvoBexSectionReference SectionReference { get; set; }
        [DataMember(Name="staffReference", EmitDefaultValue=false)]
        public RalvoBexStaffReference StaffReference { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// Models only the resource id.
    /// </summary>
    [DataContract]
    public class RalvoBexStudent
    {
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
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
    /// Names an academic record by education organization id, school year, student unique id and
    /// term descriptor.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentAcademicRecordReference
    {
        /// <summary>
        /// The two string parameters, studentUniqueId and termDescriptor, can be swapped silently
        /// in a positional call.
        /// </summary>
        public RalvoBexStudentAcademicRecordReference(long? educationOrganizationId = default, int? schoolYear = default, string studentUniqueId = default, string termDescriptor = default, Link link = default)
        {
            this.EducationOrganizationId = educationOrganizationId;
            this.SchoolYear = schoolYear;
            this.StudentUniqueId = studentUniqueId;
            this.TermDescriptor = termDescriptor;
            this.Link = link;
        }

        [DataMember(Name="educationOrganizationId", EmitDefaultValue=false)]
        public long? EducationOrganizationId { get; set; }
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
    public class RalvoBexStudentAssessmentRegistration
    {
    }

    /// <summary>
    /// Holds an id and a student reference.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentCTEProgramAssociation
    {
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// Links a student to a cohort from a begin date.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentCohortAssociation
    {
        /// <summary>
        /// The parameter order is id, beginDate, cohortReference, studentReference.
        /// </summary>
        public RalvoBexStudentCohortAssociation(string id = default, DateTime? beginDate = default, RalvoBexCohortReference cohortReference = default, RalvoBexStudentReference studentReference = default)
        {
            this.Id = id;
            this.BeginDate = beginDate;
            this.CohortReference = cohortReference;
            this.StudentReference = studentReference;
        }

        [DataMember(Name="beginDate", EmitDefaultValue=false)]
        public DateTime? BeginDate { get; set; }
        [DataMember(Name="cohortReference", EmitDefaultValue=false)]
        public RalvoBexCohortReference CohortReference { get; set; }
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// Links a student to a contact with a priority, restrictions and four nullable flags.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentContactAssociation
    {
        /// <summary>
        /// Ten optional parameters. The four bool? flags sit next to each other in the order
        /// emergencyContactStatus, legalGuardian, livesWith, primaryContactStatus, so passing them
        /// by name prevents swaps.
        /// </summary>
        public RalvoBexStudentContactAssociation(string id = default, RalvoBexContactReference contactReference = default, RalvoBexStudentReference studentReference = default, int? contactPriority = default, string contactRestrictions = default, bool? emergencyContactStatus = default, bool? legalGuardian = default, bool? livesWith = default, bool? primaryContactStatus = default, string relationDescriptor = default)
        {
            this.Id = id;
            this.ContactReference = contactReference;
            this.StudentReference = studentReference;
            this.ContactPriority = contactPriority;
            this.ContactRestrictions = contactRestrictions;
            this.EmergencyContactStatus = emergencyContactStatus;
            this.LegalGuardian = legalGuardian;
            this.LivesWith = livesWith;
            this.PrimaryContactStatus = primaryContactStatus;
            this.RelationDescriptor = relationDescriptor;
        }

        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        [DataMember(Name="contactReference", EmitDefaultValue=false)]
        public RalvoBexContactReference ContactReference { get; set; }
        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public RalvoBexStudentReference StudentReference { get; set; }
        /// <summary>
        /// int?, so a priority of 0 is written and only null is omitted.
        /// </summary>
        [DataMember(Name="contactPriority", EmitDefaultValue=false)]
        public int? ContactPriority { get; set; }
        [DataMember(Name="contactRestrictions", EmitDefaultValue=false)]
        public string ContactRestrictions { get; set; }
        [DataMember(Name="emergencyContactStatus", EmitDefaultValue=false)]
        public bool? EmergencyContactStatus { get; set; }
        [DataMember(Name="legalGuardian", EmitDefaultValue=false)]
        public bool? LegalGuardian { get; set; }
        [DataMember(Name="livesWith", EmitDefaultValue=false)]
        public bool? LivesWith { get; set; }
        [DataMember(Name="primaryContactStatus", EmitDefaultValue=false)]
        public bool? PrimaryContactStatus { get; set; }
        [DataMember(Name="relationDescriptor", EmitDefaultValue=false)]
        public string RelationDescriptor { get; set; }

        public string ToJson()
        {
            // Indented output. A flag set to false still appears, while one left null does not.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// Has no constructor. Instances are built with initializers, and all members start null.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentDisciplineIncidentBehaviorAssociation
    {
        [DataMember(Name="disciplineIncidentReference", EmitDefaultValue=false)]
        public RalvoBexDisciplineIncidentReference DisciplineIncidentReference { get; set; }
        /// <summary>
        /// Typed StudentDisciplineIncidentBehaviorAssociationExtensions. A null value drops "ext".
        /// </summary>
        [DataMember(Name="ext", EmitDefaultValue=false)]
        public StudentDisciplineIncidentBehaviorAssociationExtensions Ext { get; set; }
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public RalvoBexStudentReference StudentReference { get; set; }
        /// <summary>
        /// Shares its element type with
        /// NeStudentDisciplineIncidentBehaviorAssociationExtension.Weapons.
        /// </summary>
        [DataMember(Name="weapons", EmitDefaultValue=false)]
        public List<RalvoBexStudentDisciplineIncidentBehaviorAssociationWeapon> Weapons { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// Wraps one participation code descriptor string.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode
    {
        public RalvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode(string disciplineIncidentParticipationCodeDescriptor = default)
        {
            this.DisciplineIncidentParticipationCodeDescriptor = disciplineIncidentParticipationCodeDescriptor;
        }

        [DataMember(Name="disciplineIncidentParticipationCodeDescriptor", EmitDefaultValue=false)]
        public string DisciplineIncidentParticipationCodeDescriptor { get; set; }
    }

    /// <summary>
    /// Names a behavior association by behavior descriptor, incident identifier, school id and
    /// student unique id.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentDisciplineIncidentBehaviorAssociationReference
    {
        /// <summary>
        /// Three string parameters can be swapped silently in a positional call. Passing them by
        /// name keeps the key parts straight.
        /// </summary>
        public RalvoBexStudentDisciplineIncidentBehaviorAssociationReference(string behaviorDescriptor = default, string incidentIdentifier = default, long? schoolId = default, string studentUniqueId = default, Link link = default)
        {
            this.BehaviorDescriptor = behaviorDescriptor;
            this.IncidentIdentifier = incidentIdentifier;
            this.SchoolId = schoolId;
            this.StudentUniqueId = studentUniqueId;
            this.Link = link;
        }

        [DataMember(Name="behaviorDescriptor", EmitDefaultValue=false)]
        public string BehaviorDescriptor { get; set; }
        [DataMember(Name="incidentIdentifier", EmitDefaultValue=false)]
        public string IncidentIdentifier { get; set; }
        [DataMember(Name="schoolId", EmitDefaultValue=false)]
        public long? SchoolId { get; set; }
        [DataMember(Name="studentUniqueId", EmitDefaultValue=false)]
        public string StudentUniqueId { get; set; }
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }

    /// <summary>
    /// Wraps one weapon descriptor string.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentDisciplineIncidentBehaviorAssociationWeapon
    {
        public RalvoBexStudentDisciplineIncidentBehaviorAssociationWeapon(string weaponDescriptor = default)
        {
            this.WeaponDescriptor = weaponDescriptor;
        }

        [DataMember(Name="weaponDescriptor", EmitDefaultValue=false)]
        public string WeaponDescriptor { get; set; }
    }

    /// <summary>
    /// Holds an id and a student reference.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentDisciplineIncidentNonOffenderAssociation
    {
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    [DataContract]
    public class RalvoBexStudentEducationOrganizationAssessmentAccommodation
    {
    }

    /// <summary>
    /// Holds demographic and identification lists plus an extension. It has no constructor, so
    /// every member starts null.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentEducationOrganizationAssociation
    {
        /// <summary>
        /// bool? means false is written and null is omitted.
        /// </summary>
        [DataMember(Name="hispanicLatinoEthnicity", EmitDefaultValue=false)]
        public bool? HispanicLatinoEthnicity { get; set; }
        [DataMember(Name="cohortYears", EmitDefaultValue=false)]
        public List<RalvoBexStudentEducationOrganizationAssociationCohortYear> CohortYears { get; set; }
        [DataMember(Name="languages", EmitDefaultValue=false)]
        public List<RalvoBexStudentEducationOrganizationAssociationLanguage> Languages { get; set; }
        [DataMember(Name="races", EmitDefaultValue=false)]
        public List<RalvoBexStudentEducationOrganizationAssociationRace> Races { get; set; }
        [DataMember(Name="studentIndicators", EmitDefaultValue=false)]
        public List<RalvoBexStudentEducationOrganizationAssociationStudentIndicator> StudentIndicators { get; set; }
        [DataMember(Name="studentCharacteristics", EmitDefaultValue=false)]
        public List<RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic> StudentCharacteristics { get; set; }
        [DataMember(Name="electronicMails", EmitDefaultValue=false)]
        public List<RalvoBexStudentEducationOrganizationAssociationElectronicMail> ElectronicMails { get; set; }
        [DataMember(Name="loginId", EmitDefaultValue=false)]
        public string LoginId { get; set; }
        [DataMember(Name="studentIdentificationCodes", EmitDefaultValue=false)]
        public List<RalvoBexStudentEducationOrganizationAssociationStudentIdentificationCode> StudentIdentificationCodes { get; set; }
        [DataMember(Name="ext", EmitDefaultValue=false)]
        public StudentEducationOrganizationAssociationExtensions Ext { get; set; }
        /// <summary>
        /// The element type has no data members, so each element serializes as {}.
        /// </summary>
        [DataMember(Name="displacedStudents", EmitDefaultValue=false)]
        public List<RalvoBexStudentEducationOrganizationAssociationDisplacedStudent> DisplacedStudents { get; set; }
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        public string ToJson()
        {
            // Indented output. Lists of member-less elements appear as arrays of {}.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// Five address strings, all optional and all passed through unchanged.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentEducationOrganizationAssociationAddress
    {
        /// <summary>
        /// The parameter order is addressTypeDescriptor, stateAbbreviationDescriptor, city,
        /// postalCode, streetNumberName. All five are strings, so passing them by name keeps them
        /// in place.
        /// </summary>
        public RalvoBexStudentEducationOrganizationAssociationAddress(string addressTypeDescriptor = default, string stateAbbreviationDescriptor = default, string city = default, string postalCode = default, string streetNumberName = default)
        {
            this.AddressTypeDescriptor = addressTypeDescriptor;
            this.StateAbbreviationDescriptor = stateAbbreviationDescriptor;
            this.City = city;
            this.PostalCode = postalCode;
            this.StreetNumberName = streetNumberName;
        }

        [DataMember(Name="addressTypeDescriptor", EmitDefaultValue=false)]
        public string AddressTypeDescriptor { get; set; }
        [DataMember(Name="stateAbbreviationDescriptor", EmitDefaultValue=false)]
        public string StateAbbreviationDescriptor { get; set; }
        [DataMember(Name="city", EmitDefaultValue=false)]
        public string City { get; set; }
        [DataMember(Name="postalCode", EmitDefaultValue=false)]
        public string PostalCode { get; set; }
        [DataMember(Name="streetNumberName", EmitDefaultValue=false)]
        public string StreetNumberName { get; set; }
    }

    [DataContract]
    public class RalvoBexStudentEducationOrganizationAssociationCohortYear
    {
    }

    [DataContract]
    public class RalvoBexStudentEducationOrganizationAssociationDisplacedStudent
    {
    }

    [DataContract]
    public class RalvoBexStudentEducationOrganizationAssociationElectronicMail
    {
    }

    /// <summary>
    /// One language descriptor with a list of uses.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentEducationOrganizationAssociationLanguage
    {
        /// <summary>
        /// The uses list reference is stored directly, not copied.
        /// </summary>
        public RalvoBexStudentEducationOrganizationAssociationLanguage(string languageDescriptor = default, List<RalvoBexStudentEducationOrganizationAssociationLanguageUse> uses = default)
        {
            this.LanguageDescriptor = languageDescriptor;
            this.Uses = uses;
        }

        [DataMember(Name="languageDescriptor", EmitDefaultValue=false)]
        public string LanguageDescriptor { get; set; }
        [DataMember(Name="uses", EmitDefaultValue=false)]
        public List<RalvoBexStudentEducationOrganizationAssociationLanguageUse> Uses { get; set; }
    }

    /// <summary>
    /// Wraps one use descriptor string.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentEducationOrganizationAssociationLanguageUse
    {
        public RalvoBexStudentEducationOrganizationAssociationLanguageUse(string useDescriptor = default)
        {
            this.UseDescriptor = useDescriptor;
        }

        [DataMember(Name="useDescriptor", EmitDefaultValue=false)]
        public string UseDescriptor { get; set; }
    }

    /// <summary>
    /// Wraps one race descriptor string.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentEducationOrganizationAssociationRace
    {
        public RalvoBexStudentEducationOrganizationAssociationRace(string raceDescriptor = default)
        {
            this.RaceDescriptor = raceDescriptor;
        }

        [DataMember(Name="raceDescriptor", EmitDefaultValue=false)]
        public string RaceDescriptor { get; set; }
    }

    /// <summary>
    /// Wraps one student characteristic descriptor string.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic
    {
        public RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic(string studentCharacteristicDescriptor = default)
        {
            this.StudentCharacteristicDescriptor = studentCharacteristicDescriptor;
        }

        [DataMember(Name="studentCharacteristicDescriptor", EmitDefaultValue=false)]
        public string StudentCharacteristicDescriptor { get; set; }
    }

    /// <summary>
    /// Three strings: system descriptor, assigning organization code and the code itself.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentEducationOrganizationAssociationStudentIdentificationCode
    {
        public RalvoBexStudentEducationOrganizationAssociationStudentIdentificationCode(string studentIdentificationSystemDescriptor = default, string assigningOrganizationIdentificationCode = default, string identificationCode = default)
        {
            this.StudentIdentificationSystemDescriptor = studentIdentificationSystemDescriptor;
            this.AssigningOrganizationIdentificationCode = assigningOrganizationIdentificationCode;
            this.IdentificationCode = identificationCode;
        }

        [DataMember(Name="studentIdentificationSystemDescriptor", EmitDefaultValue=false)]
        public string StudentIdentificationSystemDescriptor { get; set; }
        [DataMember(Name="assigningOrganizationIdentificationCode", EmitDefaultValue=false)]
        public string AssigningOrganizationIdentificationCode { get; set; }
        [DataMember(Name="identificationCode", EmitDefaultValue=false)]
        public string IdentificationCode { get; set; }
    }

    [DataContract]
    public class RalvoBexStudentEducationOrganizationAssociationStudentIndicator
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

    /// <summary>
    /// The constructor sets five members. EndDate, the residence descriptor and the unaccompanied
    /// youth flag must be assigned afterwards.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentHomelessProgramAssociation
    {
        public RalvoBexStudentHomelessProgramAssociation(string id = default, DateTime? beginDate = default, RalvoBexEducationOrganizationReference educationOrganizationReference = default, RalvoBexProgramReference programReference = default, RalvoBexStudentReference studentReference = default)
        {
            this.Id = id;
            this.BeginDate = beginDate;
            this.EducationOrganizationReference = educationOrganizationReference;
            this.ProgramReference = programReference;
            this.StudentReference = studentReference;
        }

        [DataMember(Name="beginDate", EmitDefaultValue=false)]
        public DateTime? BeginDate { get; set; }
        [DataMember(Name="educationOrganizationReference", EmitDefaultValue=false)]
        public RalvoBexEducationOrganizationReference EducationOrganizationReference { get; set; }
        [DataMember(Name="programReference", EmitDefaultValue=false)]
        public RalvoBexProgramReference ProgramReference { get; set; }
        [DataMember(Name="endDate", EmitDefaultValue=false)]
        public DateTime? EndDate { get; set; }
        [DataMember(Name="homelessPrimaryNighttimeResidenceDescriptor", EmitDefaultValue=false)]
        public string HomelessPrimaryNighttimeResidenceDescriptor { get; set; }
        /// <summary>
        /// bool? means false is written and null is omitted.
        /// </summary>
        [DataMember(Name="homelessUnaccompaniedYouth", EmitDefaultValue=false)]
        public bool? HomelessUnaccompaniedYouth { get; set; }

        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        public string ToJson()
        {
            // Indented output of the set members.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    [DataContract]
    public class RalvoBexStudentInterventionAssociation
    {
    }

    [DataContract]
    public class RalvoBexStudentInterventionAttendanceEvent
    {
    }

    /// <summary>
    /// Holds an end date, an extension, an id and a student reference.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentLanguageInstructionProgramAssociation
    {
        [DataMember(Name="endDate", EmitDefaultValue=false)]
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// Typed StudentLanguageInstructionProgramAssociationExtensions. A null value drops "ext".
        /// </summary>
        [DataMember(Name="ext", EmitDefaultValue=false)]
        public StudentLanguageInstructionProgramAssociationExtensions Ext { get; set; }
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// One service descriptor and a nullable primary flag.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentLanguageInstructionProgramAssociationLanguageInstructionProgramService
    {
        public RalvoBexStudentLanguageInstructionProgramAssociationLanguageInstructionProgramService(string languageInstructionProgramServiceDescriptor = default, bool? primaryIndicator = default)
        {
            this.LanguageInstructionProgramServiceDescriptor = languageInstructionProgramServiceDescriptor;
            this.PrimaryIndicator = primaryIndicator;
        }

        [DataMember(Name="languageInstructionProgramServiceDescriptor", EmitDefaultValue=false)]
        public string LanguageInstructionProgramServiceDescriptor { get; set; }
        [DataMember(Name="primaryIndicator", EmitDefaultValue=false)]
        public bool? PrimaryIndicator { get; set; }
    }

    [DataContract]
    public class RalvoBexStudentMigrantEducationProgramAssociation
    {
    }

    [DataContract]
    public class RalvoBexStudentNeglectedOrDelinquentProgramAssociation
    {
    }

    /// <summary>
    /// The constructor's first parameter is named studentProgramAssociationId but sets Id, which is
    /// written under "id".
    /// </summary>
    [DataContract]
    public class RalvoBexStudentProgramAssociation
    {
        /// <summary>
        /// EndDate and ReasonExitedDescriptor have no parameters and remain null until assigned.
        /// </summary>
        public RalvoBexStudentProgramAssociation(string studentProgramAssociationId = default, DateTime? beginDate = default, RalvoBexEducationOrganizationReference educationOrganizationReference = default, RalvoBexProgramReference programReference = default, RalvoBexStudentReference studentReference = default)
        {
            this.Id = studentProgramAssociationId;
            this.BeginDate = beginDate;
            this.EducationOrganizationReference = educationOrganizationReference;
            this.ProgramReference = programReference;
            this.StudentReference = studentReference;
        }

        [DataMember(Name="beginDate", EmitDefaultValue=false)]
        public DateTime? BeginDate { get; set; }
        [DataMember(Name="educationOrganizationReference", EmitDefaultValue=false)]
        public RalvoBexEducationOrganizationReference EducationOrganizationReference { get; set; }
        [DataMember(Name="endDate", EmitDefaultValue=false)]
        public DateTime? EndDate { get; set; }
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        [DataMember(Name="programReference", EmitDefaultValue=false)]
        public RalvoBexProgramReference ProgramReference { get; set; }
        [DataMember(Name="reasonExitedDescriptor", EmitDefaultValue=false)]
        public string ReasonExitedDescriptor { get; set; }

        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    [DataContract]
    public class RalvoBexStudentProgramEvaluationExternalEvaluator
    {
    }

    [DataContract]
    public class RalvoBexStudentProgramEvaluationStudentEvaluationElement
    {
    }

    [DataContract]
    public class RalvoBexStudentProgramEvaluationStudentEvaluationObjective
    {
    }

    /// <summary>
    /// Names a student by unique id. Most association models here nest it under "studentReference".
    /// </summary>
    [DataContract]
    public class RalvoBexStudentReference
    {
        /// <summary>
        /// new RalvoBexStudentReference("st1") serializes as {"studentUniqueId":"st1"}.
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

    /// <summary>
    /// Holds entry and exit details, residency, a full-time equivalency value and an extension.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentSchoolAssociation
    {
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public RalvoBexStudentReference StudentReference { get; set; }
        [DataMember(Name="entryDate", EmitDefaultValue=false)]
        public DateTime? EntryDate { get; set; }
        [DataMember(Name="residencyStatusDescriptor", EmitDefaultValue=false)]
        public string ResidencyStatusDescriptor { get; set; }
        [DataMember(Name="exitWithdrawDate", EmitDefaultValue=false)]
        public DateTime? ExitWithdrawDate { get; set; }
        [DataMember(Name="exitWithdrawTypeDescriptor", EmitDefaultValue=false)]
        public string ExitWithdrawTypeDescriptor { get; set; }
        /// <summary>
        /// double?, so 0 is written. Json.NET writes a whole number such as 1 as 1.0.
        /// </summary>
        [DataMember(Name="fullTimeEquivalency", EmitDefaultValue=false)]
        public double? FullTimeEquivalency { get; set; }
        /// <summary>
        /// Typed StudentSchoolAssociationExtensions. A null value drops "ext".
        /// </summary>
        [DataMember(Name="ext", EmitDefaultValue=false)]
        public StudentSchoolAssociationExtensions Ext { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// Holds an id and a student reference.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentSchoolAttendanceEvent
    {
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// The constructor sets five members. EndDate and the services list must be assigned
    /// afterwards.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentSchoolFoodServiceProgramAssociation
    {
        public RalvoBexStudentSchoolFoodServiceProgramAssociation(string id = default, DateTime? beginDate = default, RalvoBexEducationOrganizationReference educationOrganizationReference = default, RalvoBexProgramReference programReference = default, RalvoBexStudentReference studentReference = default)
        {
            this.Id = id;
            this.BeginDate = beginDate;
            this.EducationOrganizationReference = educationOrganizationReference;
            this.ProgramReference = programReference;
            this.StudentReference = studentReference;
        }

        [DataMember(Name="beginDate", EmitDefaultValue=false)]
        public DateTime? BeginDate { get; set; }
        [DataMember(Name="educationOrganizationReference", EmitDefaultValue=false)]
        public RalvoBexEducationOrganizationReference EducationOrganizationReference { get; set; }
        [DataMember(Name="programReference", EmitDefaultValue=false)]
        public RalvoBexProgramReference ProgramReference { get; set; }
        [DataMember(Name="endDate", EmitDefaultValue=false)]
        public DateTime? EndDate { get; set; }
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        /// <summary>
        /// The element type has no data members, so each service serializes as {}.
        /// </summary>
        [DataMember(Name="schoolFoodServiceProgramServices", EmitDefaultValue=false)]
        public List<RalvoBexStudentSchoolFoodServiceProgramAssociationSchoolFoodServiceProgramService> SchoolFoodServiceProgramServices { get; set; }

        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    [DataContract]
    public class RalvoBexStudentSchoolFoodServiceProgramAssociationSchoolFoodServiceProgramService
    {
    }

    /// <summary>
    /// Holds attempt status, dates, dual credit details, programs and the section and student
    /// references.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentSectionAssociation
    {
        [DataMember(Name="attemptStatusDescriptor", EmitDefaultValue=false)]
        public string AttemptStatusDescriptor { get; set; }
        [DataMember(Name="beginDate", EmitDefaultValue=false)]
        public DateTime? BeginDate { get; set; }
        /// <summary>
        /// bool? means false is written and null is omitted.
        /// </summary>
        [DataMember(Name="dualCreditIndicator", EmitDefaultValue=false)]
        public bool? DualCreditIndicator { get; set; }
        [DataMember(Name="dualCreditTypeDescriptor", EmitDefaultValue=false)]
        public string DualCreditTypeDescriptor { get; set; }
        [DataMember(Name="endDate", EmitDefaultValue=false)]
        public DateTime? EndDate { get; set; }
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        /// <summary>
        /// The element type has no data members, so each program serializes as {}.
        /// </summary>
        [DataMember(Name="programs", EmitDefaultValue=false)]
        public List<RalvoBexStudentSectionAssociationProgram> Programs { get; set; }
        [DataMember(Name="sectionReference", EmitDefaultValue=false)]
        public RalvoBexSectionReference SectionReference { get; set; }
        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    [DataContract]
    public class RalvoBexStudentSectionAssociationProgram
    {
    }

    /// <summary>
    /// Names a student's section enrollment by eight parts: begin date, local course code, school
    /// id, school year, section identifier, session name and student unique id, plus a link.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentSectionAssociationReference
    {
        /// <summary>
        /// Four string parameters can be swapped silently in a positional call. Passing arguments
        /// by name keeps the key parts straight.
        /// </summary>
        public RalvoBexStudentSectionAssociationReference(DateTime? beginDate = default, string localCourseCode = default, long? schoolId = default, int? schoolYear = default, string sectionIdentifier = default, string sessionName = default, string studentUniqueId = default, Link link = default)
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
        [DataMember(Name="schoolId", EmitDefaultValue=false)]
        public long? SchoolId { get; set; }
        [DataMember(Name="schoolYear", EmitDefaultValue=false)]
        public int? SchoolYear { get; set; }
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
        [DataMember(Name="localCourseCode", EmitDefaultValue=false)]
        public string LocalCourseCode { get; set; }
        [DataMember(Name="sectionIdentifier", EmitDefaultValue=false)]
        public string SectionIdentifier { get; set; }
        [DataMember(Name="sessionName", EmitDefaultValue=false)]
        public string SessionName { get; set; }
        [DataMember(Name="studentUniqueId", EmitDefaultValue=false)]
        public string StudentUniqueId { get; set; }
    }

    /// <summary>
    /// Records one attendance event for a student in a section on a date.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentSectionAttendanceEvent
    {
        /// <summary>
        /// educationalEnvironmentDescriptor is the last parameter even though it is declared second
        /// below. Both descriptors are strings, so passing them by name avoids a swap.
        /// </summary>
        public RalvoBexStudentSectionAttendanceEvent(string id = default, string attendanceEventCategoryDescriptor = default, DateTime? eventDate = default, RalvoBexSectionReference sectionReference = default, RalvoBexStudentReference studentReference = default, string educationalEnvironmentDescriptor = default)
        {
            this.Id = id;
            this.AttendanceEventCategoryDescriptor = attendanceEventCategoryDescriptor;
            this.EventDate = eventDate;
            this.SectionReference = sectionReference;
            this.StudentReference = studentReference;
            this.EducationalEnvironmentDescriptor = educationalEnvironmentDescriptor;
        }

        [DataMember(Name="attendanceEventCategoryDescriptor", EmitDefaultValue=false)]
        public string AttendanceEventCategoryDescriptor { get; set; }
        [DataMember(Name="educationalEnvironmentDescriptor", EmitDefaultValue=false)]
        public string EducationalEnvironmentDescriptor { get; set; }
        [DataMember(Name="eventDate", EmitDefaultValue=false)]
        public DateTime? EventDate { get; set; }
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        [DataMember(Name="sectionReference", EmitDefaultValue=false)]
        public RalvoBexSectionReference SectionReference { get; set; }
        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// Holds hours, dates, eligibility, setting, services and disabilities for one special
    /// education association.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentSpecialEducationProgramAssociation
    {
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        /// <summary>
        /// double? means 0 hours is written. Json.NET writes a whole number such as 5 as 5.0.
        /// </summary>
        [DataMember(Name="specialEducationHoursPerWeek", EmitDefaultValue=false)]
        public double? SpecialEducationHoursPerWeek { get; set; }
        [DataMember(Name="schoolHoursPerWeek", EmitDefaultValue=false)]
        public double? SchoolHoursPerWeek { get; set; }
        [DataMember(Name="endDate", EmitDefaultValue=false)]
        public DateTime? EndDate { get; set; }
        [DataMember(Name="reasonExitedDescriptor", EmitDefaultValue=false)]
        public string ReasonExitedDescriptor { get; set; }
        [DataMember(Name="iepBeginDate", EmitDefaultValue=false)]
        public DateTime? IepBeginDate { get; set; }
        [DataMember(Name="iepEndDate", EmitDefaultValue=false)]
        public DateTime? IepEndDate { get; set; }
        [DataMember(Name="ext", EmitDefaultValue=false)]
        public StudentSpecialEducationProgramAssociationExtensions Ext { get; set; }
        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public RalvoBexStudentReference StudentReference { get; set; }
        [DataMember(Name="beginDate", EmitDefaultValue=false)]
        public DateTime? BeginDate { get; set; }
        [DataMember(Name="lastEvaluationDate", EmitDefaultValue=false)]
        public DateTime? LastEvaluationDate { get; set; }
        /// <summary>
        /// bool? means false is written and null is omitted.
        /// </summary>
        [DataMember(Name="ideaEligibility", EmitDefaultValue=false)]
        public bool? IdeaEligibility { get; set; }
        [DataMember(Name="specialEducationSettingDescriptor", EmitDefaultValue=false)]
        public string SpecialEducationSettingDescriptor { get; set; }
        [DataMember(Name="specialEducationProgramServices", EmitDefaultValue=false)]
        public List<RalvoBexStudentSpecialEducationProgramAssociationSpecialEducationProgramService> SpecialEducationProgramServices { get; set; }
        [DataMember(Name="disabilities", EmitDefaultValue=false)]
        public List<RalvoBexStudentSpecialEducationProgramAssociationDisability> Disabilities { get; set; }

        /// <summary>
        /// Indented output. Services and disabilities nest as arrays of objects.
        /// </summary>
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// OrderOfDisability is a string, so it is sent quoted even when it holds digits.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentSpecialEducationProgramAssociationDisability
    {
        [DataMember(Name="disabilityDescriptor", EmitDefaultValue=false)]
        public string DisabilityDescriptor { get; set; }
        [DataMember(Name="orderOfDisability", EmitDefaultValue=false)]
        public string OrderOfDisability { get; set; }
    }

    [DataContract]
    public class RalvoBexStudentSpecialEducationProgramAssociationSpecialEducationProgramService
    {
        [DataMember(Name="specialEducationProgramServiceDescriptor", EmitDefaultValue=false)]
        public string SpecialEducationProgramServiceDescriptor { get; set; }
    }

    [DataContract]
    public class RalvoBexStudentSpecialEducationProgramEligibilityAssociation
    {
    }

    /// <summary>
    /// Holds an end date, an id and a student reference.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentTitleIPartAProgramAssociation
    {
        [DataMember(Name="endDate", EmitDefaultValue=false)]
        public DateTime? EndDate { get; set; }
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// Wraps one service descriptor string.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentTitleIPartAProgramAssociationTitleIPartAProgramService
    {
        [DataMember(Name="titleIPartAProgramServiceDescriptor", EmitDefaultValue=false)]
        public string TitleIPartAProgramServiceDescriptor { get; set; }
    }

    [DataContract]
    public class RalvoBexStudentTransportationStudentBusDetails
    {
    }

    [DataContract]
    public class RalvoBexSurveyResponse
    {
    }

    [DataContract]
    public class RalvoBexSurveyResponseStaffTargetAssociation
    {
    }

    /// <summary>
    /// RalvoBexSchool.Ext has this type. With no data members, a set value writes "ext":{}.
    /// </summary>
    [DataContract]
    public class SchoolExtensions
    {
    }

    /// <summary>
    /// Four constructor parameters are named differently from the properties they set.
    /// postGraduateActivityId sets Id, localEducationAgency sets LocalEducationAgencyReference,
    /// schoolYear sets SchoolYearTypeReference, and student sets StudentReference.
    /// </summary>
    [DataContract]
    public class SelsaFen
    {
        /// <summary>
        /// Example: new SelsaFen(student: new RalvoBexStudentReference("st1")) serializes as
        /// {"studentReference":{"studentUniqueId":"st1"}}.
        /// </summary>
        public SelsaFen(string postGraduateActivityId = default, RalvoBexLocalEducationAgencyReference localEducationAgency = default, RalvoBexSchoolYearTypeReference schoolYear = default, RalvoBexStudentReference student = default, string postGraduateActivityDescriptor = default, string postGraduateActivityDeterminationDescriptor = default)
        {
            this.Id = postGraduateActivityId;
            this.LocalEducationAgencyReference = localEducationAgency;
            this.SchoolYearTypeReference = schoolYear;
            this.StudentReference = student;
            this.PostGraduateActivityDescriptor = postGraduateActivityDescriptor;
            this.PostGraduateActivityDeterminationDescriptor = postGraduateActivityDeterminationDescriptor;
        }

        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        [DataMember(Name="localEducationAgencyReference", EmitDefaultValue=false)]
        public RalvoBexLocalEducationAgencyReference LocalEducationAgencyReference { get; set; }
        [DataMember(Name="schoolYearTypeReference", EmitDefaultValue=false)]
        public RalvoBexSchoolYearTypeReference SchoolYearTypeReference { get; set; }
        [DataMember(Name="postGraduateActivityDescriptor", EmitDefaultValue=false)]
        public string PostGraduateActivityDescriptor { get; set; }
        [DataMember(Name="postGraduateActivityDeterminationDescriptor", EmitDefaultValue=false)]
        public string PostGraduateActivityDeterminationDescriptor { get; set; }
        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        public string ToJson()
        {
            // Indented output of the set members. The JSON keys follow the property names, not the
            // constructor's parameter names.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>
    /// Declares no members. Instances serialize as {}.
    /// </summary>
    [DataContract]
    public class TrackedChangesNeIdeaEventDelete
    {
    }

    /// <summary>
    /// Has no data members. Under Json.NET's default settings, every field of a payload is ignored
    /// when read into it.
    /// </summary>
    [DataContract]
    public class TrackedChangesNeIdeaEventKeyChange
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

    /// <summary>
    /// Has no members and only the implicit parameterless constructor.
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexAcademicWeekKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAssessmentAdministrationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAssessmentAdministrationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAssessmentAdministrationParticipationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAssessmentAdministrationParticipationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAssessmentBatteryPartDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAssessmentBatteryPartKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAssessmentDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexAssessmentKeyChange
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
    public class TrackedChangesRalvoBexClassPeriodDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexClassPeriodKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCohortDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCohortKeyChange
    {
    }

    /// <summary>
    /// Declares no data members. Its serialized form is always {}.
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexCommunityProviderLicenseDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexCommunityProviderLicenseKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexContactDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexContactKeyChange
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
    public class TrackedChangesRalvoBexEducationOrganizationNetworkAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEducationOrganizationNetworkAssociationKeyChange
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
    public class TrackedChangesRalvoBexFundDimensionDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexFundDimensionKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexGradebookEntryDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexGradebookEntryKeyChange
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
    public class TrackedChangesRalvoBexInterventionDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexInterventionKeyChange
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
    public class TrackedChangesRalvoBexInterventionStudyDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexInterventionStudyKeyChange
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
    public class TrackedChangesRalvoBexLocalEducationAgencyDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLocalEducationAgencyKeyChange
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
    public class TrackedChangesRalvoBexLocalPayrollDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexLocalPayrollKeyChange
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
    public class TrackedChangesRalvoBexObjectDimensionDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexObjectDimensionKeyChange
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
    public class TrackedChangesRalvoBexOpenStaffPositionDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexOpenStaffPositionKeyChange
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

    /// <summary>
    /// Declares no members. Instances serialize as {}.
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
    public class TrackedChangesRalvoBexProgramEvaluationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexProgramEvaluationElementDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexProgramEvaluationElementKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexProgramEvaluationKeyChange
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

    /// <summary>
    /// Has no data members. Any payload read into it keeps nothing.
    /// </summary>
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
    public class TrackedChangesRalvoBexStaffDisciplineIncidentAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStaffDisciplineIncidentAssociationKeyChange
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
    public class TrackedChangesRalvoBexStudentAssessmentRegistrationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentAssessmentRegistrationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentContactAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentContactAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentEducationOrganizationAssessmentAccommodationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentEducationOrganizationAssessmentAccommodationKeyChange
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

    [DataContract]
    public class TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange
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
    public class TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationKeyChange
    {
    }

    /// <summary>
    /// Declares no members. Instances serialize as {}.
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexStudentSchoolAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentSchoolAssociationKeyChange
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
    public class TrackedChangesRalvoBexStudentSpecialEducationProgramEligibilityAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexStudentSpecialEducationProgramEligibilityAssociationKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexSurveyResponseDelete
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

    /// <summary>
    /// Has no data members and only the implicit parameterless constructor. It always serializes as
    /// {}.
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexSurveyResponseStaffTargetAssociationKeyChange
    {
    }
}
