using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexAchievementCategoryDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexAchievementCategoryDescriptor
    {
    }
}
