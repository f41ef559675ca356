using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexSchoolCategoryDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexSchoolCategoryDescriptor
    {
    }
}
