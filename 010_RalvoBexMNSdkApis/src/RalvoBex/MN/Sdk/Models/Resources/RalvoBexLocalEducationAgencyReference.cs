/*
 * Identifies a local education agency by its numeric id only; with the id null, the object
 * serializes as an empty object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexLocalEducationAgencyReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexLocalEducationAgencyReference" /> class.
        /// </summary>
        public RalvoBexLocalEducationAgencyReference() { }

        public RalvoBexLocalEducationAgencyReference(int? localEducationAgencyId = default)
        {
            this.LocalEducationAgencyId = localEducationAgencyId;
        }

        /// <summary>
        /// Nullable so an unset id is omitted; an explicit 0 is still written.
        /// </summary>
        [DataMember(Name = "localEducationAgencyId", EmitDefaultValue = false)]
        public int? LocalEducationAgencyId { get; set; }
    }
}
