// Models the API classes name and no file of the first commit declares. A model has only
// the properties that code reads or sets; JSON names are camelCase as the API uses them.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace MelbeLix.Sdk.v7.Models.Resources
{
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
    }

    [DataContract]
    public class EdfixcrdcStudentClassGroupAssociation
    {
    }

    [DataContract]
    public class RalvoBexProgram
    {
    }

    [DataContract]
    public class RalvoBexStudentLanguageInstructionProgramAssociation
    {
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
