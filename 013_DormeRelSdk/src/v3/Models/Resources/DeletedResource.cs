using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// DeletedResource
    /// </summary>
    [DataContract]
    public partial class DeletedResource
    {
    }
}
