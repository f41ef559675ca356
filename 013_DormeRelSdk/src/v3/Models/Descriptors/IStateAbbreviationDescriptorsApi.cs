using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// IStateAbbreviationDescriptorsApi
    /// </summary>
    [DataContract]
    public partial class IStateAbbreviationDescriptorsApi
    {
    }
}
