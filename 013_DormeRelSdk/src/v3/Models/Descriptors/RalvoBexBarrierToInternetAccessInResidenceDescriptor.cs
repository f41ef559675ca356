using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexBarrierToInternetAccessInResidenceDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexBarrierToInternetAccessInResidenceDescriptor
    {
    }
}
