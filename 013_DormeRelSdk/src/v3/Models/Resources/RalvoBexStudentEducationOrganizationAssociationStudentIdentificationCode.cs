/*
 * Holds one identification code for a student, together with the identification system descriptor
 * and the assigning organization's code. All three are independent optional strings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentEducationOrganizationAssociationStudentIdentificationCode
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentEducationOrganizationAssociationStudentIdentificationCode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentEducationOrganizationAssociationStudentIdentificationCode" /> class.
        /// </summary>
        public RalvoBexStudentEducationOrganizationAssociationStudentIdentificationCode() { }

        /// <summary>
        /// No argument is required or checked. Each of the three strings may be null, and any null
        /// one is simply absent from the serialized form.
        /// </summary>
        public RalvoBexStudentEducationOrganizationAssociationStudentIdentificationCode(string studentIdentificationSystemDescriptor = default, string assigningOrganizationIdentificationCode = default, string identificationCode = default)
        {
            this.StudentIdentificationSystemDescriptor = studentIdentificationSystemDescriptor;
            this.AssigningOrganizationIdentificationCode = assigningOrganizationIdentificationCode;
            this.IdentificationCode = identificationCode;
        }

        [DataMember(Name = "studentIdentificationSystemDescriptor", EmitDefaultValue = false)]
        public string StudentIdentificationSystemDescriptor { get; set; }

        [DataMember(Name = "assigningOrganizationIdentificationCode", EmitDefaultValue = false)]
        public string AssigningOrganizationIdentificationCode { get; set; }

        /// <summary>
        /// Kept as a string, so codes with leading zeros or letters pass through unchanged.
        /// </summary>
        [DataMember(Name = "identificationCode", EmitDefaultValue = false)]
        public string IdentificationCode { get; set; }
    }
}
