/*
 * Wraps one funding source descriptor string as an element of an early education association's
 * FundingSources list, set by the constructor or setter and left out of the JSON while null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class MnStudentEarlyEducationProgramAssociationFundingSource
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MnStudentEarlyEducationProgramAssociationFundingSource" /> class.
        /// </summary>
        public MnStudentEarlyEducationProgramAssociationFundingSource() { }

        public MnStudentEarlyEducationProgramAssociationFundingSource(string fundingSourceDescriptor = default)
        {
            this.FundingSourceDescriptor = fundingSourceDescriptor;
        }

        [DataMember(Name = "fundingSourceDescriptor", EmitDefaultValue = false)]
        public string FundingSourceDescriptor { get; set; }
    }
}
