using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexXFinanceAccountTypeDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexXFinanceAccountTypeDescriptor
    {
    }
}
