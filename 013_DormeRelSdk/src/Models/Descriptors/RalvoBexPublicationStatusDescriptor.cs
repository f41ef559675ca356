using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexPublicationStatusDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexPublicationStatusDescriptor
    {
    }
}
