using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexFinancialCollectionDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexFinancialCollectionDescriptorDelete
    {
    }
}
