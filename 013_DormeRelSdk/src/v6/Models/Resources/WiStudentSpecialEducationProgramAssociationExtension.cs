/*
 * Holds a school reference under "fapeResponsibleSchoolReference" for a special education program
 * association extension. The parent association reaches it as
 * Ext.Wi.FapeResponsibleSchoolReference and writes it at _ext.wi.fapeResponsibleSchoolReference in
 * its JSON. A null reference is left out.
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
    /// WiStudentSpecialEducationProgramAssociationExtension
    /// </summary>
    [DataContract]
    public partial class WiStudentSpecialEducationProgramAssociationExtension
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WiStudentSpecialEducationProgramAssociationExtension" /> class.
        /// </summary>
        public WiStudentSpecialEducationProgramAssociationExtension() { }

        public WiStudentSpecialEducationProgramAssociationExtension(RalvoBexSchoolReference fapeResponsibleSchoolReference = default)
        {
            this.FapeResponsibleSchoolReference = fapeResponsibleSchoolReference;
        }

        [DataMember(Name = "fapeResponsibleSchoolReference", EmitDefaultValue = false)]
        public RalvoBexSchoolReference FapeResponsibleSchoolReference { get; set; }
    }
}
