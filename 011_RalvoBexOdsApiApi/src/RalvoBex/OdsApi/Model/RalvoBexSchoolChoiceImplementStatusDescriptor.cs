namespace RalvoBex.OdsApi.Model
{
    /// <summary>
    /// RalvoBexSchoolChoiceImplementStatusDescriptor: nothing in this client reads or sets its properties, so it holds none.
    /// </summary>
    public class RalvoBexSchoolChoiceImplementStatusDescriptor
    {
    }
}
