using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexEmploymentStatusDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexEmploymentStatusDescriptor
    {
    }
}
