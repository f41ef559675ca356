/*
 * Data contract for a course offering with a local course code and title, an id, references to the
 * course, school and session, and an extensions object under the "_ext" key. ToJson writes it as
 * indented JSON and skips null members.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// RalvoBexCourseOffering
    /// </summary>
    [DataContract]
    public partial class RalvoBexCourseOffering
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCourseOffering" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexCourseOffering() { }

        /// <summary>
        /// Seven arguments are kept: id, localCourseCode, the three references, localCourseTitle
        /// and ext. The arguments courseLevelCharacteristics, curriculumUsed, fullSchoolYear,
        /// offeredGradeLevels, recordId and lastModifiedDate have no backing property, so passing
        /// them changes nothing in the object or its JSON.
        /// </summary>
        public RalvoBexCourseOffering(string id = default, string localCourseCode = default, RalvoBexCourseReference courseReference = default, RalvoBexSchoolReference schoolReference = default, RalvoBexSessionReference sessionReference = default, object courseLevelCharacteristics = null, object curriculumUsed = null, object fullSchoolYear = null, string localCourseTitle = default, object offeredGradeLevels = null, object recordId = null, object lastModifiedDate = null, CourseOfferingExtensions ext = default)
        {
            this.Id = id;
            this.LocalCourseCode = localCourseCode;
            this.CourseReference = courseReference;
            this.SchoolReference = schoolReference;
            this.SessionReference = sessionReference;
            this.LocalCourseTitle = localCourseTitle;
            this.Ext = ext;
        }

        /// <summary>
        /// The key is "_ext", with a leading underscore, not "ext". It stays absent from output
        /// while Ext is null.
        /// </summary>
        [DataMember(Name = "_ext", EmitDefaultValue = false)]
        public CourseOfferingExtensions Ext { get; set; }

        [DataMember(Name = "courseReference", EmitDefaultValue = false)]
        public RalvoBexCourseReference CourseReference { get; set; }

        [DataMember(Name = "sessionReference", EmitDefaultValue = false)]
        public RalvoBexSessionReference SessionReference { get; set; }

        [DataMember(Name = "localCourseCode", EmitDefaultValue = false)]
        public string LocalCourseCode { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "schoolReference", EmitDefaultValue = false)]
        public RalvoBexSchoolReference SchoolReference { get; set; }

        [DataMember(Name = "localCourseTitle", EmitDefaultValue = false)]
        public string LocalCourseTitle { get; set; }

        public virtual string ToJson()
        {
            // Produces indented JSON holding only the DataMember properties under their given
            // names. For example, an offering with only LocalCourseCode set to "ALG-1" serializes
            // to {"localCourseCode": "ALG-1"}.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
