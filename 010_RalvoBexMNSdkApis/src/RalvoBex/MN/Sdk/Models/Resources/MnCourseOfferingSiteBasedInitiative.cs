/*
 * Pairs a site-based initiative descriptor with an implementation status descriptor for one course
 * offering; both are strings, and each is omitted from the JSON when null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class MnCourseOfferingSiteBasedInitiative
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MnCourseOfferingSiteBasedInitiative" /> class.
        /// </summary>
        public MnCourseOfferingSiteBasedInitiative() { }

        /// <summary>
        /// Stores each argument as given; naming just the second, as in
        /// implementationStatusDescriptor: "s", leaves the initiative descriptor null.
        /// </summary>
        public MnCourseOfferingSiteBasedInitiative(string siteBasedInitiativeDescriptor = default, string implementationStatusDescriptor = default)
        {
            this.SiteBasedInitiativeDescriptor = siteBasedInitiativeDescriptor;
            this.ImplementationStatusDescriptor = implementationStatusDescriptor;
        }

        [DataMember(Name = "siteBasedInitiativeDescriptor", EmitDefaultValue = false)]
        public string SiteBasedInitiativeDescriptor { get; set; }

        [DataMember(Name = "implementationStatusDescriptor", EmitDefaultValue = false)]
        public string ImplementationStatusDescriptor { get; set; }
    }
}
