/*
 * Wraps one class period reference so that it can stand as an element of the class period list in
 * RalvoBexSection.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexSectionClassPeriod
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexSectionClassPeriod" /> class.
        /// </summary>
        public RalvoBexSectionClassPeriod() { }

        /// <summary>
        /// The reference object is stored as given, not copied; it is written nested under
        /// "classPeriodReference" and omitted while null.
        /// </summary>
        public RalvoBexSectionClassPeriod(RalvoBexClassPeriodReference classPeriodReference = default)
        {
            this.ClassPeriodReference = classPeriodReference;
        }

        [DataMember(Name = "classPeriodReference", EmitDefaultValue = false)]
        public RalvoBexClassPeriodReference ClassPeriodReference { get; set; }
    }
}
