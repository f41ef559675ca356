/*
 * Holds a single class period type descriptor string that the constructor or setter fills; it is
 * serialized under "classPeriodTypeDescriptor" and omitted when null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class MnClassPeriodExtension
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MnClassPeriodExtension" /> class.
        /// </summary>
        public MnClassPeriodExtension() { }

        /// <summary>
        /// new MnClassPeriodExtension() resolves to the parameterless constructor, while new
        /// MnClassPeriodExtension("x") lands here and stores "x" unchanged.
        /// </summary>
        public MnClassPeriodExtension(string classPeriodTypeDescriptor = default)
        {
            this.ClassPeriodTypeDescriptor = classPeriodTypeDescriptor;
        }

        [DataMember(Name = "classPeriodTypeDescriptor", EmitDefaultValue = false)]
        public string ClassPeriodTypeDescriptor { get; set; }
    }
}
