using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexRaceDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexRaceDescriptor
    {
    }
}
