/*
 * Serves as the "_ext" object of the special education program association, carrying the MN
 * extension under the key "MN", which is dropped when null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class StudentSpecialEducationProgramAssociationExtensions
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudentSpecialEducationProgramAssociationExtensions" /> class.
        /// </summary>
        public StudentSpecialEducationProgramAssociationExtensions() { }

        /// <summary>
        /// Passing nothing stores null, so the object then serializes as an empty JSON object.
        /// </summary>
        public StudentSpecialEducationProgramAssociationExtensions(MnStudentSpecialEducationProgramAssociationExtension mN = default)
        {
            this.MN = mN;
        }

        [DataMember(Name = "MN", EmitDefaultValue = false)]
        public MnStudentSpecialEducationProgramAssociationExtension MN { get; set; }
    }
}
