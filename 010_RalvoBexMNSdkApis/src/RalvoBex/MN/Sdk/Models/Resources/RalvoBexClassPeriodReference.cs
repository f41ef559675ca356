/*
 * Identifies a class period by its name together with a school id. Both values are optional, and
 * any null one is left out when the object is serialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexClassPeriodReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexClassPeriodReference" /> class.
        /// </summary>
        public RalvoBexClassPeriodReference() { }

        public RalvoBexClassPeriodReference(string classPeriodName = default, int? schoolId = default)
        {
            this.ClassPeriodName = classPeriodName;
            this.SchoolId = schoolId;
        }

        [DataMember(Name = "classPeriodName", EmitDefaultValue = false)]
        public string ClassPeriodName { get; set; }

        /// <summary>
        /// Nullable so that an unset id is omitted rather than written as 0; an explicit 0 is still
        /// emitted.
        /// </summary>
        [DataMember(Name = "schoolId", EmitDefaultValue = false)]
        public int? SchoolId { get; set; }
    }
}
