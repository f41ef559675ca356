using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexExitWithdrawTypeDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexExitWithdrawTypeDescriptor
    {
    }
}
