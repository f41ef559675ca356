using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexPublicationStatusDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexPublicationStatusDescriptor
    {
    }
}
