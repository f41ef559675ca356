/*
 * Holds two lists attached to a course offering, instructional approaches and site-based
 * initiatives, each given through the constructor or setters and dropped from the JSON when null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class MnCourseOfferingExtension
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MnCourseOfferingExtension" /> class.
        /// </summary>
        public MnCourseOfferingExtension() { }

        /// <summary>
        /// Both lists are kept by reference rather than copied, so the caller's later changes to
        /// them show up in this object's output.
        /// </summary>
        public MnCourseOfferingExtension(List<MnCourseOfferingInstructionalApproach> instructionalApproaches = default, List<MnCourseOfferingSiteBasedInitiative> siteBasedInitiatives = default)
        {
            this.InstructionalApproaches = instructionalApproaches;
            this.SiteBasedInitiatives = siteBasedInitiatives;
        }

        /// <summary>
        /// Null omits the key, but an empty list is serialized as [].
        /// </summary>
        [DataMember(Name = "instructionalApproaches", EmitDefaultValue = false)]
        public List<MnCourseOfferingInstructionalApproach> InstructionalApproaches { get; set; }

        [DataMember(Name = "siteBasedInitiatives", EmitDefaultValue = false)]
        public List<MnCourseOfferingSiteBasedInitiative> SiteBasedInitiatives { get; set; }
    }
}
