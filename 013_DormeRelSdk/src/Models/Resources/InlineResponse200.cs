namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// InlineResponse200 under the name the Resources API files use; same model as DormeRel.Sdk.Models.Descriptors.InlineResponse200.
    /// </summary>
    public partial class InlineResponse200 : DormeRel.Sdk.Models.Descriptors.InlineResponse200
    {
    }
}
