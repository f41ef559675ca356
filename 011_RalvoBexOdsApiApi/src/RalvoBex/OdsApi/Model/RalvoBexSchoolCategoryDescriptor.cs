namespace RalvoBex.OdsApi.Model
{
    /// <summary>
    /// RalvoBexSchoolCategoryDescriptor: nothing in this client reads or sets its properties, so it holds none.
    /// </summary>
    public class RalvoBexSchoolCategoryDescriptor
    {
    }
}
