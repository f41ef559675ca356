using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexCountryDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexCountryDescriptor
    {
    }
}
