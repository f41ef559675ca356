using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexActual
    /// </summary>
    [DataContract]
    public partial class RalvoBexActual
    {
    }
}
