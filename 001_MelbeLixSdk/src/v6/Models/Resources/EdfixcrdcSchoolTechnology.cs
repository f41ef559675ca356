using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Models.Resources
{
    /// <summary>
    /// Technology usage at the school for students.
    /// </summary>
	[DataContract]
    public class EdfixcrdcSchoolTechnology : IEquatable<EdfixcrdcSchoolTechnology>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EdfixcrdcSchoolTechnology" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected EdfixcrdcSchoolTechnology() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="EdfixcrdcSchoolTechnology" /> class.
        /// </summary>
        /// <param name="allClassroomsHaveWiFi">Indicates whether all classrooms have Wi-Fi. (required).</param>
        /// <param name="fiberOpticConnection">Indicates whether the school has a fiber optic connection. (required).</param>
        /// <param name="studentsBringOwnDevice">Indicates whether students are allowed to bring their own device. (required).</param>
        /// <param name="studentsTakeHomeDevice">Indicates whether students are allowed to take their device home. (required).</param>
        /// <param name="wiFiDeviceCount">The number of WiFi enabled one-to-one devices available to students in the school. (required).</param>
        public EdfixcrdcSchoolTechnology(bool? allClassroomsHaveWiFi = null, bool? fiberOpticConnection = null, bool? studentsBringOwnDevice = null, bool? studentsTakeHomeDevice = null, int? wiFiDeviceCount = null)
        {
            // to ensure "allClassroomsHaveWiFi" is required (not null)
            if (allClassroomsHaveWiFi == null) {
                // Every flag is required and checked in order, so the first null found is the one
                // reported.
                throw new InvalidDataException("allClassroomsHaveWiFi is a required property for EdfixcrdcSchoolTechnology and cannot be null");
            }
            else
            {
                // False is a valid value. Only null is rejected.
                this.AllClassroomsHaveWiFi = allClassroomsHaveWiFi;
            }
            // to ensure "fiberOpticConnection" is required (not null)
            if (fiberOpticConnection == null) {
                throw new InvalidDataException("fiberOpticConnection is a required property for EdfixcrdcSchoolTechnology and cannot be null");
            }
            else
            {
                this.FiberOpticConnection = fiberOpticConnection;
            }
            // to ensure "studentsBringOwnDevice" is required (not null)
            if (studentsBringOwnDevice == null) {
                throw new InvalidDataException("studentsBringOwnDevice is a required property for EdfixcrdcSchoolTechnology and cannot be null");
            }
            else
            {
                this.StudentsBringOwnDevice = studentsBringOwnDevice;
            }
            // to ensure "studentsTakeHomeDevice" is required (not null)
            if (studentsTakeHomeDevice == null) {
                throw new InvalidDataException("studentsTakeHomeDevice is a required property for EdfixcrdcSchoolTechnology and cannot be null");
            }
            else
            {
                this.StudentsTakeHomeDevice = studentsTakeHomeDevice;
            }
            // to ensure "wiFiDeviceCount" is required (not null)
            if (wiFiDeviceCount == null) {
                // Zero or negative counts pass. Only null is rejected.
                throw new InvalidDataException("wiFiDeviceCount is a required property for EdfixcrdcSchoolTechnology and cannot be null");
            }
            else
            {
                this.WiFiDeviceCount = wiFiDeviceCount;
            }
        }

        /// <summary>
        /// Indicates whether all classrooms have Wi-Fi.
        /// </summary>
        /// <value>Indicates whether all classrooms have Wi-Fi.</value>
        [DataMember(Name="allClassroomsHaveWiFi", EmitDefaultValue=false)]
        public bool? AllClassroomsHaveWiFi { get; set; }

        /// <summary>
        /// Indicates whether the school has a fiber optic connection.
        /// </summary>
        /// <value>Indicates whether the school has a fiber optic connection.</value>
        [DataMember(Name="fiberOpticConnection", EmitDefaultValue=false)]
        public bool? FiberOpticConnection { get; set; }

        /// <summary>
        /// Indicates whether students are allowed to bring their own device.
        /// </summary>
        /// <value>Indicates whether students are allowed to bring their own device.</value>
        [DataMember(Name="studentsBringOwnDevice", EmitDefaultValue=false)]
        public bool? StudentsBringOwnDevice { get; set; }

        /// <summary>
        /// Indicates whether students are allowed to take their device home.
        /// </summary>
        /// <value>Indicates whether students are allowed to take their device home.</value>
        [DataMember(Name="studentsTakeHomeDevice", EmitDefaultValue=false)]
        public bool? StudentsTakeHomeDevice { get; set; }

        /// <summary>
        /// The number of WiFi enabled one-to-one devices available to students in the school.
        /// </summary>
        /// <value>The number of WiFi enabled one-to-one devices available to students in the school.</value>
        [DataMember(Name="wiFiDeviceCount", EmitDefaultValue=false)]
        public int? WiFiDeviceCount { get; set; }


        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class EdfixcrdcSchoolTechnology {\n");
            sb.Append("  AllClassroomsHaveWiFi: ").Append(AllClassroomsHaveWiFi).Append("\n");
            sb.Append("  FiberOpticConnection: ").Append(FiberOpticConnection).Append("\n");
            sb.Append("  StudentsBringOwnDevice: ").Append(StudentsBringOwnDevice).Append("\n");
            sb.Append("  StudentsTakeHomeDevice: ").Append(StudentsTakeHomeDevice).Append("\n");
            sb.Append("  WiFiDeviceCount: ").Append(WiFiDeviceCount).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
		public virtual string ToJson()
        {
            // EmitDefaultValue=false on bool? omits only null, so a false flag is still written to
            // the JSON.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    
        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as EdfixcrdcSchoolTechnology);
        }

        /// <summary>
        /// Returns true if EdfixcrdcSchoolTechnology instances are equal
        /// </summary>
        /// <param name="input">Instance of EdfixcrdcSchoolTechnology to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(EdfixcrdcSchoolTechnology input)
        {
            if (input == null)
                return false;

            // Two instances are equal only when all four flags and the count match exactly.
            return 
                (
                    this.AllClassroomsHaveWiFi == input.AllClassroomsHaveWiFi ||
                    (this.AllClassroomsHaveWiFi != null &&
                    this.AllClassroomsHaveWiFi.Equals(input.AllClassroomsHaveWiFi))
                ) && 
                (
                    this.FiberOpticConnection == input.FiberOpticConnection ||
                    (this.FiberOpticConnection != null &&
                    this.FiberOpticConnection.Equals(input.FiberOpticConnection))
                ) && 
                (
                    this.StudentsBringOwnDevice == input.StudentsBringOwnDevice ||
                    (this.StudentsBringOwnDevice != null &&
                    this.StudentsBringOwnDevice.Equals(input.StudentsBringOwnDevice))
                ) && 
                (
                    this.StudentsTakeHomeDevice == input.StudentsTakeHomeDevice ||
                    (this.StudentsTakeHomeDevice != null &&
                    this.StudentsTakeHomeDevice.Equals(input.StudentsTakeHomeDevice))
                ) && 
                (
                    this.WiFiDeviceCount == input.WiFiDeviceCount ||
                    (this.WiFiDeviceCount != null &&
                    this.WiFiDeviceCount.Equals(input.WiFiDeviceCount))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                // With all five fields set, the hash is built from 41 through five rounds of
                // multiplying by 59 and adding each field's hash.
                int hashCode = 41;
                if (this.AllClassroomsHaveWiFi != null)
                    hashCode = hashCode * 59 + this.AllClassroomsHaveWiFi.GetHashCode();
                if (this.FiberOpticConnection != null)
                    hashCode = hashCode * 59 + this.FiberOpticConnection.GetHashCode();
                if (this.StudentsBringOwnDevice != null)
                    hashCode = hashCode * 59 + this.StudentsBringOwnDevice.GetHashCode();
                if (this.StudentsTakeHomeDevice != null)
                    hashCode = hashCode * 59 + this.StudentsTakeHomeDevice.GetHashCode();
                if (this.WiFiDeviceCount != null)
                    hashCode = hashCode * 59 + this.WiFiDeviceCount.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No range is enforced on WiFiDeviceCount, so Validate always yields no results.
            yield break;
        }
    }
}
