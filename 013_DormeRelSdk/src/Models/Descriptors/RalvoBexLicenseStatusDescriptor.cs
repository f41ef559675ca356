using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexLicenseStatusDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexLicenseStatusDescriptor
    {
    }
}
