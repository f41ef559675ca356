/*
 * Holds one serializable member, Wi, written under the key wi. With no declared constructor, C#
 * supplies a parameterless one, and Wi is set afterwards.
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
    /// StudentSchoolAssociationExtensions
    /// </summary>
    [DataContract]
    public partial class StudentSchoolAssociationExtensions
    {
        [DataMember(Name = "wi", EmitDefaultValue = false)]
        public WiStudentSchoolAssociationExtension Wi { get; set; }
    }
}
