using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexLicenseTypeDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexLicenseTypeDescriptor
    {
    }
}
