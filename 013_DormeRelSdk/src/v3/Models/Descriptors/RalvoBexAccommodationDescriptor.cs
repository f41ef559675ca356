using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexAccommodationDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexAccommodationDescriptor
    {
    }
}
