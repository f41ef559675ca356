namespace RalvoBex.OdsApi.Model
{
    /// <summary>
    /// RalvoBexStudentCharacteristicDescriptor: nothing in this client reads or sets its properties, so it holds none.
    /// </summary>
    public class RalvoBexStudentCharacteristicDescriptor
    {
    }
}
