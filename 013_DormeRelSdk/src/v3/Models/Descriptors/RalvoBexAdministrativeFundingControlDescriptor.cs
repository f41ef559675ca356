using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexAdministrativeFundingControlDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexAdministrativeFundingControlDescriptor
    {
    }
}
