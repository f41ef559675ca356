using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class MnGradeExtension
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MnGradeExtension" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public MnGradeExtension() { }

        public MnGradeExtension(double? collegeCreditEarned = default, string collegeGradeEarned = default, double? localCreditEarned = default, object unused3 = null)
        {
            this.CollegeCreditEarned = collegeCreditEarned;
            this.CollegeGradeEarned = collegeGradeEarned;
            this.LocalCreditEarned = localCreditEarned;
        }

        [DataMember(Name = "localCreditEarned", EmitDefaultValue = false)]
        public double? LocalCreditEarned { get; set; }

        [DataMember(Name = "collegeCreditEarned", EmitDefaultValue = false)]
        public double? CollegeCreditEarned { get; set; }

        [DataMember(Name = "collegeGradeEarned", EmitDefaultValue = false)]
        public string CollegeGradeEarned { get; set; }
    }
}
