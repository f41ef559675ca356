/*
 * Holds the MN student section extension under the key "MN"; RalvoBexStudentSectionAssociation
 * carries it as its "_ext" member, and a null MN is omitted.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class StudentSectionAssociationExtensions
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudentSectionAssociationExtensions" /> class.
        /// </summary>
        public StudentSectionAssociationExtensions() { }

        /// <summary>
        /// The parameter is spelled Ext_MN, so named-argument calls must use that exact name.
        /// </summary>
        public StudentSectionAssociationExtensions(MnStudentSectionAssociationExtension Ext_MN = default)
        {
            this.MN = Ext_MN;
        }

        [DataMember(Name = "MN", EmitDefaultValue = false)]
        public MnStudentSectionAssociationExtension MN { get; set; }
    }
}
