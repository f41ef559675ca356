/*
 * Holds one diploma entry of an academic record: its type descriptor, award date and achievement
 * category descriptor, each optional and omitted from serialization when null.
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
    /// RalvoBexStudentAcademicRecordDiploma
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentAcademicRecordDiploma
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentAcademicRecordDiploma" /> class.
        /// </summary>
        public RalvoBexStudentAcademicRecordDiploma() { }

        /// <summary>
        /// Stores all three arguments as given; no check ties the award date to the type or the
        /// category.
        /// </summary>
        public RalvoBexStudentAcademicRecordDiploma(string diplomaTypeDescriptor = default, DateTime? diplomaAwardDate = default, string achievementCategoryDescriptor = default)
        {
            this.DiplomaTypeDescriptor = diplomaTypeDescriptor;
            this.DiplomaAwardDate = diplomaAwardDate;
            this.AchievementCategoryDescriptor = achievementCategoryDescriptor;
        }

        [DataMember(Name = "diplomaTypeDescriptor", EmitDefaultValue = false)]
        public string DiplomaTypeDescriptor { get; set; }

        /// <summary>
        /// Routed through SwaggerDateConverter, so its JSON date form is decided by that converter
        /// rather than by Json.NET's defaults.
        /// </summary>
        [DataMember(Name = "diplomaAwardDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? DiplomaAwardDate { get; set; }

        [DataMember(Name = "achievementCategoryDescriptor", EmitDefaultValue = false)]
        public string AchievementCategoryDescriptor { get; set; }
    }
}
