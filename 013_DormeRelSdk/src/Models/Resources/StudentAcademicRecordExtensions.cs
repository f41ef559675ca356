/*
 * Holds the extensions for a student academic record as a single serializable member, Wi, of type
 * WiStudentAcademicRecordExtension. It is written under the key wi and dropped when null.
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
    /// StudentAcademicRecordExtensions
    /// </summary>
    [DataContract]
    public partial class StudentAcademicRecordExtensions
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudentAcademicRecordExtensions" /> class.
        /// </summary>
        public StudentAcademicRecordExtensions() { }

        /// <summary>
        /// With the default null argument, the result is the same as from the parameterless
        /// constructor.
        /// </summary>
        public StudentAcademicRecordExtensions(WiStudentAcademicRecordExtension wi = default)
        {
            this.Wi = wi;
        }

        [DataMember(Name = "wi", EmitDefaultValue = false)]
        public WiStudentAcademicRecordExtension Wi { get; set; }
    }
}
