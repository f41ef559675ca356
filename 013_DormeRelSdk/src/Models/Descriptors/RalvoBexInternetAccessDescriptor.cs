using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexInternetAccessDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexInternetAccessDescriptor
    {
    }
}
