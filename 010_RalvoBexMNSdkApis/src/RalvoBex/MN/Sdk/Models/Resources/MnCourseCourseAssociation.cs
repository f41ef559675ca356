using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class MnCourseCourseAssociation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MnCourseCourseAssociation" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public MnCourseCourseAssociation() { }

        public MnCourseCourseAssociation(string id = default, RalvoBexCourseReference courseReference = default, RalvoBexCourseReference toCourseReference = default, object unused3 = null)
        {
            this.Id = id;
            this.CourseReference = courseReference;
            this.ToCourseReference = toCourseReference;
        }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "courseReference", EmitDefaultValue = false)]
        public RalvoBexCourseReference CourseReference { get; set; }

        [DataMember(Name = "toCourseReference", EmitDefaultValue = false)]
        public RalvoBexCourseReference ToCourseReference { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
