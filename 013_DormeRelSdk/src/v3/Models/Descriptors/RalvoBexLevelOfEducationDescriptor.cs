using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexLevelOfEducationDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexLevelOfEducationDescriptor
    {
    }
}
