namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// DeletedResource under the name the Descriptors API files use; same model as DormeRel.Sdk.v3.Models.Resources.DeletedResource.
    /// </summary>
    public partial class DeletedResource : DormeRel.Sdk.v3.Models.Resources.DeletedResource
    {
    }
}
