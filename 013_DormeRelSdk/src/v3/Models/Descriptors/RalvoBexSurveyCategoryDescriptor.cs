using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexSurveyCategoryDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexSurveyCategoryDescriptor
    {
    }
}
