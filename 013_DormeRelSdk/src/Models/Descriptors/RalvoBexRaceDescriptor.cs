using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexRaceDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexRaceDescriptor
    {
    }
}
