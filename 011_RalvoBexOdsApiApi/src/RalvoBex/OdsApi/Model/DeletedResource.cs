namespace RalvoBex.OdsApi.Model
{
    /// <summary>
    /// DeletedResource: nothing in this client reads or sets its properties, so it holds none.
    /// </summary>
    public class DeletedResource
    {
    }
}
