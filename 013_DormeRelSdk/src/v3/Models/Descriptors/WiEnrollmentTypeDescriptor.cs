using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// WiEnrollmentTypeDescriptor
    /// </summary>
    [DataContract]
    public partial class WiEnrollmentTypeDescriptor
    {
    }
}
