/// <summary>
/// The status, code and message of a failed phone service request (copied from the
/// ApiException the service threw), kept to decide what to do after the call.
/// </summary>
public class TwilioException
{
    public int Status { get; set; }
    public int Code { get; set; }
    public string Message { get; set; }
}
