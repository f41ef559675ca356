/*
 * Models a student's relationship to a contact: references to both, a priority number, three
 * yes-or-no flags and a relation descriptor. The constructor copies eight of its twelve arguments,
 * and ToJson writes the non-null ones as indented JSON.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentContactAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentContactAssociation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentContactAssociation" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexStudentContactAssociation() { }

        /// <summary>
        /// Positions in zero-based order are id 0, contactReference 1, studentReference 2,
        /// contactPriority 3, then two discarded slots, legalGuardian 6, livesWith 7,
        /// primaryContactStatus 8, relationDescriptor 9, then two more discarded slots.
        /// </summary>
        public RalvoBexStudentContactAssociation(string id = default, RalvoBexContactReference contactReference = default, RalvoBexStudentReference studentReference = default, int? contactPriority = default, object unused4 = null, object unused5 = null, bool? legalGuardian = default, bool? livesWith = default, bool? primaryContactStatus = default, string relationDescriptor = default, object unused10 = null, object unused11 = null)
        {
            this.Id = id;
            this.ContactReference = contactReference;
            this.StudentReference = studentReference;
            this.ContactPriority = contactPriority;
            this.LegalGuardian = legalGuardian;
            this.LivesWith = livesWith;
            this.PrimaryContactStatus = primaryContactStatus;
            this.RelationDescriptor = relationDescriptor;
        }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "studentReference", EmitDefaultValue = false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        [DataMember(Name = "contactReference", EmitDefaultValue = false)]
        public RalvoBexContactReference ContactReference { get; set; }

        /// <summary>
        /// No range check is made; null leaves the key out, and a priority of 0 is still written.
        /// </summary>
        [DataMember(Name = "contactPriority", EmitDefaultValue = false)]
        public int? ContactPriority { get; set; }

        /// <summary>
        /// Has three states, true, false or unknown; with EmitDefaultValue false only null is
        /// dropped, so false is still sent as false.
        /// </summary>
        [DataMember(Name = "legalGuardian", EmitDefaultValue = false)]
        public bool? LegalGuardian { get; set; }

        [DataMember(Name = "livesWith", EmitDefaultValue = false)]
        public bool? LivesWith { get; set; }

        [DataMember(Name = "primaryContactStatus", EmitDefaultValue = false)]
        public bool? PrimaryContactStatus { get; set; }

        [DataMember(Name = "relationDescriptor", EmitDefaultValue = false)]
        public string RelationDescriptor { get; set; }

        public virtual string ToJson()
        {
            // For example, LivesWith = false with everything else null serializes to a single
            // "livesWith": false entry.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
