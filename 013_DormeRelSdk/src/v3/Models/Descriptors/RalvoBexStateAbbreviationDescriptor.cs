using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexStateAbbreviationDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexStateAbbreviationDescriptor
    {
    }
}
