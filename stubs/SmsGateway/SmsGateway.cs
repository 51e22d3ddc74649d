// Stand-in for the outside SMS gateway that DataRepository.SendAsyncSMS calls (the real one can't be had here).
// It serves /sendsms/push_sms.php on a loopback address, reads user, pwd, from, to and msg from the query,
// prints each message it takes, keeps it in Messages for whoever started it, and answers.
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Appdata.Stubs
{
    public record SmsMessage(string User, string Password, string From, string To, string Text);

    public sealed class SmsGateway : IDisposable
    {
        readonly HttpListener listener = new HttpListener();

        public ConcurrentQueue<SmsMessage> Messages { get; } = new ConcurrentQueue<SmsMessage>();

        /// <summary>What an SMSSetup row's Url holds to reach this gateway.</summary>
        public string Url { get; }

        public SmsGateway(int port)
        {
            Url = $"http://127.0.0.1:{port}/sendsms/push_sms.php?";
            listener.Prefixes.Add($"http://127.0.0.1:{port}/sendsms/");
            listener.Start();
            Task.Run(Serve);
        }

        async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception) when (!listener.IsListening)
                {
                    return;
                }
                var query = context.Request.QueryString;
                string answer = "unknown path";
                context.Response.StatusCode = 404;
                if (context.Request.Url.AbsolutePath == "/sendsms/push_sms.php")
                {
                    var message = new SmsMessage(query["user"], query["pwd"], query["from"], query["to"], query["msg"]);
                    Messages.Enqueue(message);
                    Console.WriteLine($"SMS from {message.From} to {message.To} (user {message.User}): {message.Text}");
                    answer = "Message accepted for " + message.To;
                    context.Response.StatusCode = 200;
                }
                var body = System.Text.Encoding.UTF8.GetBytes(answer);
                await context.Response.OutputStream.WriteAsync(body);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        /// <summary>Runs the gateway on the port given (8025 if none) until the process is stopped.</summary>
        public static void Main(string[] args)
        {
            using var gateway = new SmsGateway(args.Length > 0 ? int.Parse(args[0]) : 8025);
            Console.WriteLine("SMS gateway stand-in at " + gateway.Url);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
