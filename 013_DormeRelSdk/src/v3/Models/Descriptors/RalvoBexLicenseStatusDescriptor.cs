using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexLicenseStatusDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexLicenseStatusDescriptor
    {
    }
}
