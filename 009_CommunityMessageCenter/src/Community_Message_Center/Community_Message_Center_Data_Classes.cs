/*
 * Plain holders for an email address and a phone number, each with an ID; the constructors set
 * every string to empty and the phone's SMS-verified flag to false.
 */
namespace Community_Message_Center
{
  public class Email
  {
    public string EmailID { get; set; }
    public string EmailAddress { get; set; }
    
    public Email()
    {
      EmailID = string.Empty;
      EmailAddress = string.Empty;
    }
  }
  
  public class Phone
  {
    public string PhoneID { get; set; }
    public string PhoneNumber { get; set; }
    
    public bool IsSMSVerified { get; set; }
    
    public Phone()
    {
      PhoneID = string.Empty;
      PhoneNumber = string.Empty;

      IsSMSVerified = false;
    }
  }
}
