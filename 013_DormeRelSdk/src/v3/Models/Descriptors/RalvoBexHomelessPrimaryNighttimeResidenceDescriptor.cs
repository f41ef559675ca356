using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexHomelessPrimaryNighttimeResidenceDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexHomelessPrimaryNighttimeResidenceDescriptor
    {
    }
}
