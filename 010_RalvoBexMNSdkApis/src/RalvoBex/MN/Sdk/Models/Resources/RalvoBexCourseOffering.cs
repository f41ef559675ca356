/*
 * Models a course offering. The constructor fills the id, the local course code, and the course,
 * school and session references, and it also stores its last argument as the extension block.
 * ToJson writes the result as indented JSON using the data-member names, so the extension block
 * appears under "_ext" and any null member is omitted.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexCourseOffering
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCourseOffering" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public RalvoBexCourseOffering() { }

        /// <summary>
        /// The extensions argument sits in the twelfth slot, after six ignored ones, so positional
        /// callers must pass all eleven preceding arguments. A named argument such as extensions:
        /// ext avoids that.
        /// </summary>
        public RalvoBexCourseOffering(string id = default, string localCourseCode = default, RalvoBexCourseReference courseReference = default, RalvoBexSchoolReference schoolReference = default, RalvoBexSessionReference sessionReference = default, object unused5 = null, object unused6 = null, object unused7 = null, object unused8 = null, object unused9 = null, object unused10 = null, CourseOfferingExtensions extensions = default)
        {
            this.Id = id;
            this.LocalCourseCode = localCourseCode;
            this.CourseReference = courseReference;
            this.SchoolReference = schoolReference;
            this.SessionReference = sessionReference;
            // The parameter name differs from the property name; this is the only place the
            // constructor fills Ext.
            this.Ext = extensions;
        }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "courseReference", EmitDefaultValue = false)]
        public RalvoBexCourseReference CourseReference { get; set; }

        [DataMember(Name = "localCourseCode", EmitDefaultValue = false)]
        public string LocalCourseCode { get; set; }

        [DataMember(Name = "schoolReference", EmitDefaultValue = false)]
        public RalvoBexSchoolReference SchoolReference { get; set; }

        [DataMember(Name = "sessionReference", EmitDefaultValue = false)]
        public RalvoBexSessionReference SessionReference { get; set; }

        [DataMember(Name = "_ext", EmitDefaultValue = false)]
        public CourseOfferingExtensions Ext { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
