using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexExitWithdrawTypeDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexExitWithdrawTypeDescriptor
    {
    }
}
