/*
 * Pairs an identification code with the descriptor of the system it belongs to and the code of the
 * assigning organization. All three are optional strings, serialized under their data-member names
 * and omitted when null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexCourseIdentificationCode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCourseIdentificationCode" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public RalvoBexCourseIdentificationCode() { }

        /// <summary>
        /// The third slot is skipped, so identificationCode must be the fourth positional argument:
        /// ("sys", "org", null, "X1") sets IdentificationCode to "X1".
        /// </summary>
        public RalvoBexCourseIdentificationCode(string courseIdentificationSystemDescriptor = default, string assigningOrganizationIdentificationCode = default, object unused2 = null, string identificationCode = default)
        {
            this.CourseIdentificationSystemDescriptor = courseIdentificationSystemDescriptor;
            this.AssigningOrganizationIdentificationCode = assigningOrganizationIdentificationCode;
            this.IdentificationCode = identificationCode;
        }

        [DataMember(Name = "courseIdentificationSystemDescriptor", EmitDefaultValue = false)]
        public string CourseIdentificationSystemDescriptor { get; set; }

        [DataMember(Name = "assigningOrganizationIdentificationCode", EmitDefaultValue = false)]
        public string AssigningOrganizationIdentificationCode { get; set; }

        [DataMember(Name = "identificationCode", EmitDefaultValue = false)]
        public string IdentificationCode { get; set; }
    }
}
