using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// RalvoBexSourceDimension
    /// </summary>
    [DataContract]
    public partial class RalvoBexSourceDimension
    {
    }
}
