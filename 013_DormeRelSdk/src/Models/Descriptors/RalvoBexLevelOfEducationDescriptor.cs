using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexLevelOfEducationDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexLevelOfEducationDescriptor
    {
    }
}
