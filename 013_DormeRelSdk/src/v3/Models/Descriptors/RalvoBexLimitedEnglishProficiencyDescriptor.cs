using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexLimitedEnglishProficiencyDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexLimitedEnglishProficiencyDescriptor
    {
    }
}
