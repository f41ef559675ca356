/*
 * Carries one electronic mail entry as a data contract: a type descriptor, an address and two
 * nullable flags. Each member is written under the camel-case name in its DataMember attribute and
 * is left out of the output when null.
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
    /// RalvoBexStudentEducationOrganizationAssociationElectronicMail
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentEducationOrganizationAssociationElectronicMail
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentEducationOrganizationAssociationElectronicMail" /> class.
        /// </summary>
        public RalvoBexStudentEducationOrganizationAssociationElectronicMail() { }

        /// <summary>
        /// Fills all four properties from its arguments, and any argument left out stays null.
        /// </summary>
        public RalvoBexStudentEducationOrganizationAssociationElectronicMail(string electronicMailTypeDescriptor = default, string electronicMailAddress = default, bool? primaryEmailAddressIndicator = default, bool? doNotPublishIndicator = default)
        {
            this.ElectronicMailTypeDescriptor = electronicMailTypeDescriptor;
            this.ElectronicMailAddress = electronicMailAddress;
            this.PrimaryEmailAddressIndicator = primaryEmailAddressIndicator;
            this.DoNotPublishIndicator = doNotPublishIndicator;
        }

        /// <summary>
        /// A call with just one string binds here rather than to the four-parameter form, because
        /// C# prefers the overload that needs no defaults filled in. The address and both flags
        /// then stay null.
        /// </summary>
        public RalvoBexStudentEducationOrganizationAssociationElectronicMail(string electronicMailTypeDescriptor = default)
        {
            this.ElectronicMailTypeDescriptor = electronicMailTypeDescriptor;
        }

        [DataMember(Name = "electronicMailTypeDescriptor", EmitDefaultValue = false)]
        public string ElectronicMailTypeDescriptor { get; set; }

        [DataMember(Name = "electronicMailAddress", EmitDefaultValue = false)]
        public string ElectronicMailAddress { get; set; }

        /// <summary>
        /// Nullable, so there are three states. Null is omitted from the output, while false is not
        /// the default of bool? and is still written out.
        /// </summary>
        [DataMember(Name = "primaryEmailAddressIndicator", EmitDefaultValue = false)]
        public bool? PrimaryEmailAddressIndicator { get; set; }

        [DataMember(Name = "doNotPublishIndicator", EmitDefaultValue = false)]
        public bool? DoNotPublishIndicator { get; set; }
    }
}
