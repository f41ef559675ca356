using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexDisabilityDesignationDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexDisabilityDesignationDescriptor
    {
    }
}
