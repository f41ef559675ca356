/*
 * Carries the four key values of a student academic record as nullable, serializable properties.
 * The constructor copies them in without validation, and any value left null is omitted from
 * serialized output.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.v6.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentAcademicRecordReference
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentAcademicRecordReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentAcademicRecordReference" /> class.
        /// </summary>
        public RalvoBexStudentAcademicRecordReference() { }

        /// <summary>
        /// Unlike the section and discipline references in this namespace, schoolId is an int?
        /// here. A long school identifier must therefore be narrowed by the caller before it can be
        /// passed.
        /// </summary>
        public RalvoBexStudentAcademicRecordReference(int? schoolId = default, int? schoolYear = default, string studentUSI = default, string termDescriptor = default)
        {
            this.SchoolId = schoolId;
            this.SchoolYear = schoolYear;
            this.StudentUSI = studentUSI;
            this.TermDescriptor = termDescriptor;
        }

        [DataMember(Name = "schoolId", EmitDefaultValue = false)]
        public int? SchoolId { get; set; }

        [DataMember(Name = "schoolYear", EmitDefaultValue = false)]
        public int? SchoolYear { get; set; }

        /// <summary>
        /// Kept as a string, so leading zeros or non-numeric characters in the identifier survive
        /// unchanged.
        /// </summary>
        [DataMember(Name = "studentUSI", EmitDefaultValue = false)]
        public string StudentUSI { get; set; }

        [DataMember(Name = "termDescriptor", EmitDefaultValue = false)]
        public string TermDescriptor { get; set; }
    }
}
