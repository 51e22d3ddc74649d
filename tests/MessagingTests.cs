/*
 * Checks DataRepository's outgoing SMS and email. A local SMS gateway from Appdata.Stubs and a
 * netDumbster SMTP server on loopback port 25 receive the messages, and the gateway and mail
 * settings are seeded per test. Also checks the percent-encoding of message text.
 */
using System;
using System.Linq;
using System.Net;
using Appdata.Model;
using Appdata.Stubs;
using netDumbster.smtp;
using Xunit;

namespace Appdata.Tests
{
    /// <summary>
    /// xUnit disposes each instance after its test, which disposes the gateway built on port 18025
    /// before the next instance builds its own.
    /// </summary>
    public class MessagingTests : IDisposable
    {
        readonly SmsGateway gateway = new SmsGateway(18025);
        readonly DataRepository repo;

        public MessagingTests()
        {
            // Only the second SMSSetup row has 1 in its last column, and the test expects the
            // message to reach that row's gateway with that row's credentials.
            TestDb.Reset($@"INSERT INTO SMSSetup VALUES (1, 'http://127.0.0.1:18026/sendsms/push_sms.php?', 'old', 'old', 'OLD', 0),
                (2, '{gateway.Url}', 'smsuser', 'smspass', 'CENTRE', 1);
                INSERT INTO EmailSetting VALUES (17, 'billing@example.com', 'mailpass', '127.0.0.1');");
            repo = new DataRepository();
        }

        public void Dispose()
        {
            gateway.Dispose();
        }

        [Fact]
        public void SendMessageReachesTheDefaultGatewayWithItsCredentials()
        {
            repo.SendMessage("9811111111", "Fees of 5,000 paid & thanks: see you at 10.");
            // The text arrives unchanged, including spaces, commas and &, so it must be encoded on
            // its way into the gateway request.
            Assert.Equal(new SmsMessage("smsuser", "smspass", "CENTRE", "9811111111", "Fees of 5,000 paid & thanks: see you at 10."),
                Assert.Single(gateway.Messages));
        }

        [Fact]
        public void SendEmailSendsTheTemplateOrTheDefaultText()
        {
            using var server = Configuration.Configure().WithAddress(IPAddress.Loopback).WithPort(25).Build();
            Assert.True(repo.SendEmail("student@example.com", "office@example.com", repo.GetTemplate(1)));
            // Without a template the subject starts with Fee Reciept, and a null second address
            // adds no Bcc.
            Assert.True(repo.SendEmail("parent@example.com", null, null));
            var mails = server.ReceivedEmail.ToDictionary(m => m.ToAddresses.Single().Address);
            var first = mails["student@example.com"];
            Assert.Equal("billing@example.com", first.FromAddress.Address);
            Assert.Equal(("student@example.com", "office@example.com"), (first.ToAddresses.Single().Address, first.BccAddresses.Single().Address));
            Assert.Equal(("Fee receipt", "<p>Your receipt is attached.</p>"), (first.Subject, first.MessageParts[0].BodyData));

            var second = mails["parent@example.com"];
            Assert.Empty(second.BccAddresses);
            Assert.StartsWith("Fee Reciept", second.Subject);
            Assert.EndsWith("For More Details", second.MessageParts[0].BodyData);
        }

        [Fact]
        public void ReplaceSpecialCharactersEncodesEachOneItKnows()
        {
            // Space, &, =, +, ? and % become percent codes, Ä becomes the single byte %C4, and -
            // is left as it is.
            Assert.Equal("a%20b%26c%3D1%2B2%3F%25%C4x-y", repo.ReplaceSpecialCharacters("a b&c=1+2?%Äx-y"));
        }
    }
}
