// Models the API classes name and no file of the first commit declares. A model has only
// the properties that code reads or sets; JSON names are camelCase as the API uses them.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace MelbeLix.Sdk.v7.Models.Resources
{
    /// <summary>
    /// Data models for API resources and their extensions, serialized with Newtonsoft.Json. Because
    /// each class carries DataContract, Newtonsoft writes only properties marked DataMember, under
    /// the camelCase name given there, and EmitDefaultValue=false drops any property still at its
    /// default (null for every member type here) instead of writing null. The models nest: a school
    /// extension holds one technology object, a restraint event extension holds a list of category
    /// entries, and a program holds lists, an organization reference and an extension object.
    /// Classes with no members serialize to an empty object, {}.
    /// </summary>
    [DataContract]
    public class EdfixcrdcClassGroup
    {
    }

    [DataContract]
    public class EdfixcrdcCommunityProviderLocationReference
    {
    }

    [DataContract]
    public class EdfixcrdcProgramExtension
    {
        /// <summary>
        /// Every parameter defaults to null, so new EdfixcrdcProgramExtension() leaves the
        /// descriptor unset and it is left out of the JSON.
        /// </summary>
        public EdfixcrdcProgramExtension(string programCostDescriptor = default)
        {
            this.ProgramCostDescriptor = programCostDescriptor;
        }

        [DataMember(Name="programCostDescriptor", EmitDefaultValue=false)]
        public string ProgramCostDescriptor { get; set; }
    }

    [DataContract]
    public class EdfixcrdcRestraintEventExtension
    {
        /// <summary>
        /// A null list is omitted, but an empty list is not the default value and is written as [].
        /// </summary>
        [DataMember(Name="restraintCategories", EmitDefaultValue=false)]
        public List<EdfixcrdcRestraintEventRestraintCategory> RestraintCategories { get; set; }
    }

    [DataContract]
    public class EdfixcrdcRestraintEventRestraintCategory
    {
        public EdfixcrdcRestraintEventRestraintCategory(string restraintCategoryDescriptor = default)
        {
            this.RestraintCategoryDescriptor = restraintCategoryDescriptor;
        }

        [DataMember(Name="restraintCategoryDescriptor", EmitDefaultValue=false)]
        public string RestraintCategoryDescriptor { get; set; }
    }

    [DataContract]
    public class EdfixcrdcSchoolExtension
    {
        /// <summary>
        /// All three arguments are optional; each one left null is dropped from the JSON, so a
        /// school extension with no technology has no "technology" key at all.
        /// </summary>
        public EdfixcrdcSchoolExtension(string alternativeStatusDescriptor = default, string ungradedDetailDescriptor = default, EdfixcrdcSchoolTechnology technology = default)
        {
            this.AlternativeStatusDescriptor = alternativeStatusDescriptor;
            this.UngradedDetailDescriptor = ungradedDetailDescriptor;
            this.Technology = technology;
        }

        [DataMember(Name="alternativeStatusDescriptor", EmitDefaultValue=false)]
        public string AlternativeStatusDescriptor { get; set; }
        [DataMember(Name="ungradedDetailDescriptor", EmitDefaultValue=false)]
        public string UngradedDetailDescriptor { get; set; }
        [DataMember(Name="technology", EmitDefaultValue=false)]
        public EdfixcrdcSchoolTechnology Technology { get; set; }
    }

    [DataContract]
    public class EdfixcrdcSchoolTechnology
    {
        /// <summary>
        /// Nullable flags keep "not given" apart from "no": null is omitted, while false is
        /// written. For example, new EdfixcrdcSchoolTechnology(allClassroomsHaveWiFi: false)
        /// serializes to {"allClassroomsHaveWiFi": false} with the other four keys absent.
        /// </summary>
        public EdfixcrdcSchoolTechnology(bool? allClassroomsHaveWiFi = default, bool? fiberOpticConnection = default, bool? studentsBringOwnDevice = default, bool? studentsTakeHomeDevice = default, int? wiFiDeviceCount = default)
        {
            this.AllClassroomsHaveWiFi = allClassroomsHaveWiFi;
            this.FiberOpticConnection = fiberOpticConnection;
            this.StudentsBringOwnDevice = studentsBringOwnDevice;
            this.StudentsTakeHomeDevice = studentsTakeHomeDevice;
            this.WiFiDeviceCount = wiFiDeviceCount;
        }

        [DataMember(Name="allClassroomsHaveWiFi", EmitDefaultValue=false)]
        public bool? AllClassroomsHaveWiFi { get; set; }
        [DataMember(Name="fiberOpticConnection", EmitDefaultValue=false)]
        public bool? FiberOpticConnection { get; set; }
        [DataMember(Name="studentsBringOwnDevice", EmitDefaultValue=false)]
        public bool? StudentsBringOwnDevice { get; set; }
        [DataMember(Name="studentsTakeHomeDevice", EmitDefaultValue=false)]
        public bool? StudentsTakeHomeDevice { get; set; }
        /// <summary>
        /// The default of int? is null, so a count of 0 is still written; only null is dropped.
        /// </summary>
        [DataMember(Name="wiFiDeviceCount", EmitDefaultValue=false)]
        public int? WiFiDeviceCount { get; set; }
    }

    [DataContract]
    public class EdfixcrdcStudentClassGroupAssociation
    {
    }

    [DataContract]
    public class RalvoBexProgram
    {
        /// <summary>
        /// Several parameter names differ from the properties they fill: name sets ProgramName
        /// (JSON "programName"), programSponsors sets Sponsors (JSON "sponsors") and
        /// ralvoBexEducationOrganizationReference sets EducationOrganizationReference.
        /// </summary>
        public RalvoBexProgram(string id = default, string name = default, string programTypeDescriptor = default, MelbeLix.Sdk.Models.Resources.RalvoBexEducationOrganizationReference ralvoBexEducationOrganizationReference = default, List<RalvoBexProgramCharacteristic> characteristics = default, List<RalvoBexProgramLearningStandard> learningStandards = default, string programId = default, List<RalvoBexProgramSponsor> programSponsors = default, DateTime? endDate = default, DateTime? beginDate = default, ProgramExtensions ext = default)
        {
            this.Id = id;
            this.ProgramName = name;
            this.ProgramTypeDescriptor = programTypeDescriptor;
            this.EducationOrganizationReference = ralvoBexEducationOrganizationReference;
            this.Characteristics = characteristics;
            this.LearningStandards = learningStandards;
            this.ProgramId = programId;
            this.Sponsors = programSponsors;
            this.EndDate = endDate;
            this.BeginDate = beginDate;
            this.Ext = ext;
        }

        [DataMember(Name="programTypeDescriptor", EmitDefaultValue=false)]
        public string ProgramTypeDescriptor { get; set; }
        /// <summary>
        /// This reference type comes from the MelbeLix.Sdk.Models.Resources namespace, not from the
        /// v7 namespace of the surrounding models.
        /// </summary>
        [DataMember(Name="educationOrganizationReference", EmitDefaultValue=false)]
        public MelbeLix.Sdk.Models.Resources.RalvoBexEducationOrganizationReference EducationOrganizationReference { get; set; }
        [DataMember(Name="characteristics", EmitDefaultValue=false)]
        public List<RalvoBexProgramCharacteristic> Characteristics { get; set; }
        [DataMember(Name="learningStandards", EmitDefaultValue=false)]
        public List<RalvoBexProgramLearningStandard> LearningStandards { get; set; }
        [DataMember(Name="sponsors", EmitDefaultValue=false)]
        public List<RalvoBexProgramSponsor> Sponsors { get; set; }
        /// <summary>
        /// Null dates are omitted; set dates are written in Newtonsoft's default ISO 8601 form.
        /// </summary>
        [DataMember(Name="endDate", EmitDefaultValue=false)]
        public DateTime? EndDate { get; set; }
        [DataMember(Name="beginDate", EmitDefaultValue=false)]
        public DateTime? BeginDate { get; set; }
        [DataMember(Name="ext", EmitDefaultValue=false)]
        public ProgramExtensions Ext { get; set; }
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        [DataMember(Name="programId", EmitDefaultValue=false)]
        public string ProgramId { get; set; }
        [DataMember(Name="programName", EmitDefaultValue=false)]
        public string ProgramName { get; set; }

        /// <summary>
        /// Gives indented JSON limited to the DataMember properties under their given names, with
        /// null members left out, so a program built with only an id gives an object holding just
        /// "id".
        /// </summary>
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    [DataContract]
    public class RalvoBexProgramCharacteristic
    {
    }

    [DataContract]
    public class RalvoBexProgramLearningStandard
    {
    }

    [DataContract]
    public class RalvoBexProgramSponsor
    {
    }

    /// <summary>
    /// Only the end date and the extension object are mapped here; any other field of the resource
    /// is neither read nor written by this model.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentLanguageInstructionProgramAssociation
    {
        [DataMember(Name="endDate", EmitDefaultValue=false)]
        public DateTime? EndDate { get; set; }
        [DataMember(Name="ext", EmitDefaultValue=false)]
        public StudentLanguageInstructionProgramAssociationExtensions Ext { get; set; }

        /// <summary>
        /// Works like RalvoBexProgram.ToJson: indented output, and when both members are null the
        /// result is {}.
        /// </summary>
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    [DataContract]
    public class TrackedChangesEdfixcrdcClassGroupKeyChange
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
    public class TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationDelete
    {
    }

    [DataContract]
    public class TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationKeyChange
    {
    }
}
