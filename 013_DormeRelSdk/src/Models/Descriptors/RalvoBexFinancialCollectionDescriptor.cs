using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexFinancialCollectionDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexFinancialCollectionDescriptor
    {
    }
}
