/*
 * Holds extension fields for a student section association: an enrollment type descriptor, a
 * reference value, and lists of instructional approaches and site-based initiatives whose element
 * types follow. They are set by the constructor or the setters, and null members are left out when
 * serialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class MnStudentSectionAssociationExtension
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MnStudentSectionAssociationExtension" /> class.
        /// </summary>
        public MnStudentSectionAssociationExtension() { }

        /// <summary>
        /// The parameters share the properties' capitalised names, so the this. prefix is what
        /// targets the property. Without it each line would assign a parameter to itself and leave
        /// the property null. Named callers must use these capitalised names.
        /// </summary>
        public MnStudentSectionAssociationExtension(string SectionEnrollmentTypeDescriptor = default, RalvoBexCourseReference OtherEducationOrganizationReference = default, List<MnStudentSectionAssociationInstructionalApproach> InstructionalApproaches = default, List<MnStudentSectionAssociationSiteBasedInitiative> SiteBasedInitiatives = default)
        {
            this.SectionEnrollmentTypeDescriptor = SectionEnrollmentTypeDescriptor;
            this.OtherEducationOrganizationReference = OtherEducationOrganizationReference;
            this.InstructionalApproaches = InstructionalApproaches;
            this.SiteBasedInitiatives = SiteBasedInitiatives;
        }

        [DataMember(Name = "sectionEnrollmentTypeDescriptor", EmitDefaultValue = false)]
        public string SectionEnrollmentTypeDescriptor { get; set; }

        /// <summary>
        /// A null list is omitted, but an empty list is written as an empty array, since only null
        /// is the default.
        /// </summary>
        [DataMember(Name = "instructionalApproaches", EmitDefaultValue = false)]
        public List<MnStudentSectionAssociationInstructionalApproach> InstructionalApproaches { get; set; }

        [DataMember(Name = "siteBasedInitiatives", EmitDefaultValue = false)]
        public List<MnStudentSectionAssociationSiteBasedInitiative> SiteBasedInitiatives { get; set; }

        [DataMember(Name = "otherEducationOrganizationReference", EmitDefaultValue = false)]
        public RalvoBexCourseReference OtherEducationOrganizationReference { get; set; }
    }
}
