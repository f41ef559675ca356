// Stand-in for KellermanSoftware.NetEmailValidation: the MX lookup, one DNS query over UDP.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace KellermanSoftware.NetEmailValidation
{
    internal static class DnsLookup
    {
        private const int TypeMx = 15;

        /// <summary>
        /// The domain's mail servers by preference; the domain itself when it has no MX record
        /// (RFC 5321 5.1); null when the domain does not exist.
        /// </summary>
        public static List<string> MailServers(string dnsServer, string domain, int timeout)
        {
            var id = (ushort)new Random().Next(ushort.MaxValue);
            byte[] query = BuildQuery(id, domain);
            byte[] answer;
            using (var udp = new UdpClient())
            {
                udp.Client.ReceiveTimeout = timeout;
                udp.Connect(dnsServer, 53);
                udp.Send(query, query.Length);
                var remote = new IPEndPoint(IPAddress.Any, 0);
                answer = udp.Receive(ref remote);
            }
            if (answer.Length < 12 || (answer[0] << 8 | answer[1]) != id)
            {
                throw new IOException("Malformed DNS answer.");
            }
            int rcode = answer[3] & 0x0F;
            if (rcode == 3)
            {
                return null;
            }
            if (rcode != 0)
            {
                throw new IOException("DNS server answered with code " + rcode + ".");
            }
            int questions = answer[4] << 8 | answer[5];
            int answers = answer[6] << 8 | answer[7];
            int offset = 12;
            for (int i = 0; i < questions; i++)
            {
                ReadName(answer, ref offset);
                offset += 4;
            }
            var servers = new List<KeyValuePair<int, string>>();
            for (int i = 0; i < answers; i++)
            {
                ReadName(answer, ref offset);
                int type = answer[offset] << 8 | answer[offset + 1];
                int length = answer[offset + 8] << 8 | answer[offset + 9];
                int data = offset + 10;
                if (type == TypeMx)
                {
                    int preference = answer[data] << 8 | answer[data + 1];
                    int nameOffset = data + 2;
                    servers.Add(new KeyValuePair<int, string>(preference, ReadName(answer, ref nameOffset)));
                }
                offset = data + length;
            }
            if (servers.Count == 0)
            {
                return new List<string> { domain };
            }
            return servers.OrderBy(s => s.Key).Select(s => s.Value).ToList();
        }

        private static byte[] BuildQuery(ushort id, string domain)
        {
            var bytes = new List<byte> { (byte)(id >> 8), (byte)id, 0x01, 0x00, 0, 1, 0, 0, 0, 0, 0, 0 };
            foreach (string label in domain.TrimEnd('.').Split('.'))
            {
                byte[] text = Encoding.ASCII.GetBytes(label);
                bytes.Add((byte)text.Length);
                bytes.AddRange(text);
            }
            bytes.AddRange(new byte[] { 0, 0, TypeMx, 0, 1 });
            return bytes.ToArray();
        }

        // Reads a domain name at offset, following compression pointers, and moves offset past it.
        private static string ReadName(byte[] message, ref int offset)
        {
            var labels = new List<string>();
            int position = offset;
            bool jumped = false;
            for (int hops = 0; hops < 64; hops++)
            {
                int length = message[position];
                if (length == 0)
                {
                    if (!jumped)
                    {
                        offset = position + 1;
                    }
                    return string.Join(".", labels);
                }
                if ((length & 0xC0) == 0xC0)
                {
                    if (!jumped)
                    {
                        offset = position + 2;
                    }
                    position = (length & 0x3F) << 8 | message[position + 1];
                    jumped = true;
                    continue;
                }
                labels.Add(Encoding.ASCII.GetString(message, position + 1, length));
                position += length + 1;
            }
            throw new IOException("Malformed DNS name.");
        }
    }
}
