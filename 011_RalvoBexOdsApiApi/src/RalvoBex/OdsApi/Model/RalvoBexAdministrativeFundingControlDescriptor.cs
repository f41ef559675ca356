namespace RalvoBex.OdsApi.Model
{
    /// <summary>
    /// RalvoBexAdministrativeFundingControlDescriptor: nothing in this client reads or sets its properties, so it holds none.
    /// </summary>
    public class RalvoBexAdministrativeFundingControlDescriptor
    {
    }
}
