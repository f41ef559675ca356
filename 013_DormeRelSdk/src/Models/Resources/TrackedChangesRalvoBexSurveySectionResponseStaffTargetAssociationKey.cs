using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKey
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKey
    {
    }
}
