/*
 * Links a parent reference and a student reference through a relation descriptor and an id. The
 * constructor sets all four properties in the order id, parent, student, relation. ToJson writes
 * them through Json.NET under their DataMember names and leaves out any that are null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexStudentParentAssociation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentParentAssociation" /> class.
        /// </summary>
        public RalvoBexStudentParentAssociation() { }

        /// <summary>
        /// References are kept as the same instances the caller passes; any left at default stay
        /// null and drop out of the JSON.
        /// </summary>
        public RalvoBexStudentParentAssociation(string id = default, RalvoBexParentReference parentReference = default, RalvoBexStudentReference studentReference = default, string relationDescriptor = default)
        {
            this.Id = id;
            this.ParentReference = parentReference;
            this.StudentReference = studentReference;
            this.RelationDescriptor = relationDescriptor;
        }

        [DataMember(Name = "parentReference", EmitDefaultValue = false)]
        public RalvoBexParentReference ParentReference { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "studentReference", EmitDefaultValue = false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        [DataMember(Name = "relationDescriptor", EmitDefaultValue = false)]
        public string RelationDescriptor { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
