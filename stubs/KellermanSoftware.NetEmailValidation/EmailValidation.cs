// Stand-in for KellermanSoftware.NetEmailValidation: EmailValidation checks an address with the
// checks asked for (syntax, the domain's mail servers through DnsServer, the mailbox through an
// SMTP conversation that names FromMailServer and FromEmail) and reports the first that fails.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace KellermanSoftware.NetEmailValidation
{
    public enum ValidationOptions
    {
        /// <summary>The address has the form local@domain.tld.</summary>
        Syntax,
        /// <summary>The domain exists and has a mail server (MX, else the domain itself).</summary>
        MailServer,
        /// <summary>A mail server accepts the address as a recipient (RCPT TO).</summary>
        Mailbox,
        /// <summary>A test message with a subject line is sent to the accepted mailbox.</summary>
        Subject
    }

    public enum ValidationStatus
    {
        Valid,
        InvalidSyntax,
        DomainNotFound,
        MailboxRejected,
        /// <summary>The DNS server could not be asked; nothing was found wrong with the address.</summary>
        DnsNotAvailable,
        /// <summary>No mail server could be reached; nothing was found wrong with the address.</summary>
        MailServerNotAvailable
    }

    public class Result
    {
        internal Result(ValidationStatus status)
        {
            Status = status;
        }

        public ValidationStatus Status { get; private set; }

        /// <summary>False only when a check found the address bad; a check that could not be
        /// carried out leaves it valid, with the reason in Status.</summary>
        public bool IsValid
        {
            get
            {
                return Status != ValidationStatus.InvalidSyntax && Status != ValidationStatus.DomainNotFound
                    && Status != ValidationStatus.MailboxRejected;
            }
        }
    }

    public class EmailValidation
    {
        private static readonly Regex AddressPattern = new Regex(
            @"^[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+(\.[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+)*@([A-Za-z0-9]([A-Za-z0-9-]{0,61}[A-Za-z0-9])?\.)+[A-Za-z]{2,}$");

        /// <summary>Takes the original library's user name and licence key, which no check needs.</summary>
        public EmailValidation(string userName, string licenseKey)
        {
        }

        public string FromEmail { get; set; }
        public string FromMailServer { get; set; }
        public string DnsServer { get; set; }

        // Timeout of each network exchange in milliseconds.
        private const int Timeout = 10000;

        /// <summary>The checks these settings allow: DNS needs DnsServer, SMTP needs FromEmail and FromMailServer.</summary>
        public List<ValidationOptions> BestConnectionOptions()
        {
            var options = new List<ValidationOptions> { ValidationOptions.Syntax };
            if (!string.IsNullOrEmpty(DnsServer))
            {
                options.Add(ValidationOptions.MailServer);
                if (!string.IsNullOrEmpty(FromEmail) && !string.IsNullOrEmpty(FromMailServer))
                {
                    options.Add(ValidationOptions.Mailbox);
                    options.Add(ValidationOptions.Subject);
                }
            }
            return options;
        }

        public Result ValidEmail(string emailAddress, List<ValidationOptions> options)
        {
            string address = (emailAddress ?? string.Empty).Trim();
            if (options.Contains(ValidationOptions.Syntax) && (address.Length > 254 || !AddressPattern.IsMatch(address)))
            {
                return new Result(ValidationStatus.InvalidSyntax);
            }
            bool mailbox = options.Contains(ValidationOptions.Mailbox) || options.Contains(ValidationOptions.Subject);
            if (!options.Contains(ValidationOptions.MailServer) && !mailbox)
            {
                return new Result(ValidationStatus.Valid);
            }

            string domain = address.Substring(address.LastIndexOf('@') + 1);
            List<string> mailServers;
            try
            {
                mailServers = DnsLookup.MailServers(DnsServer, domain, Timeout);
            }
            catch (Exception ex) when (ex is SocketException || ex is IOException || ex is IndexOutOfRangeException)
            {
                return new Result(ValidationStatus.DnsNotAvailable);
            }
            if (mailServers == null)
            {
                return new Result(ValidationStatus.DomainNotFound);
            }
            if (!mailbox)
            {
                return new Result(ValidationStatus.Valid);
            }

            foreach (string server in mailServers)
            {
                try
                {
                    return new Result(CheckMailbox(server, address, options.Contains(ValidationOptions.Subject))
                        ? ValidationStatus.Valid : ValidationStatus.MailboxRejected);
                }
                catch (Exception ex) when (ex is SocketException || ex is IOException)
                {
                    // Try the next mail server.
                }
            }
            return new Result(ValidationStatus.MailServerNotAvailable);
        }

        /// <summary>Asks the server whether it takes mail for the address; with sendMessage a short
        /// test message is sent once it does. A 5xx reply to RCPT TO rejects the address.</summary>
        private bool CheckMailbox(string server, string address, bool sendMessage)
        {
            using (var tcp = new TcpClient())
            {
                var connect = tcp.BeginConnect(server, 25, null, null);
                if (!connect.AsyncWaitHandle.WaitOne(Timeout))
                {
                    throw new IOException("Timed out connecting to " + server + ".");
                }
                tcp.EndConnect(connect);
                tcp.ReceiveTimeout = Timeout;
                tcp.SendTimeout = Timeout;
                using (var stream = tcp.GetStream())
                using (var reader = new StreamReader(stream, Encoding.ASCII))
                using (var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
                {
                    Expect(reader, 2);
                    writer.WriteLine("HELO " + FromMailServer);
                    Expect(reader, 2);
                    writer.WriteLine("MAIL FROM:<" + FromEmail + ">");
                    Expect(reader, 2);
                    writer.WriteLine("RCPT TO:<" + address + ">");
                    int reply = ReadReply(reader);
                    if (reply / 100 == 5)
                    {
                        writer.WriteLine("QUIT");
                        return false;
                    }
                    if (reply / 100 != 2)
                    {
                        throw new IOException("Mail server " + server + " answered " + reply + ".");
                    }
                    if (sendMessage)
                    {
                        writer.WriteLine("DATA");
                        Expect(reader, 3);
                        writer.WriteLine("From: <" + FromEmail + ">");
                        writer.WriteLine("To: <" + address + ">");
                        writer.WriteLine("Subject: Email address validation");
                        writer.WriteLine();
                        writer.WriteLine("This message confirms that this address receives mail.");
                        writer.WriteLine(".");
                        Expect(reader, 2);
                    }
                    writer.WriteLine("QUIT");
                    return true;
                }
            }
        }

        private static void Expect(StreamReader reader, int replyClass)
        {
            int reply = ReadReply(reader);
            if (reply / 100 != replyClass)
            {
                throw new IOException("Unexpected mail server reply " + reply + ".");
            }
        }

        // Reads a possibly multi-line SMTP reply ("250-..." lines, then "250 ...") and returns its code.
        private static int ReadReply(StreamReader reader)
        {
            while (true)
            {
                string line = reader.ReadLine();
                if (line == null || line.Length < 3 || !int.TryParse(line.Substring(0, 3), out int code))
                {
                    throw new IOException("The mail server closed the connection.");
                }
                if (line.Length == 3 || line[3] != '-')
                {
                    return code;
                }
            }
        }
    }
}
