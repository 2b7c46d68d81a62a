/*
 * Runs the plug-in's commands in-process against a loopback listener that takes the place of both
 * the online service and the web site. It captures console output, because the stub tray item
 * prints bubbles there. xUnit builds a new CommandTests for each test, so each test gets a fresh
 * listener, drawing and MainApp, and Dispose tears them down in reverse. Tests set the listener's
 * Reply before running a command. They then wait on the listener's queues for what the plug-in
 * sent.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Resources;
using System.Threading;
using Autodesk.AutoCAD.ButterflyExt;
using Autodesk.AutoCAD.ButterflyExt.Activities;
using Xunit;
using ACApp = Autodesk.AutoCAD.ApplicationServices.Application;

namespace Tests
{
    /// <summary>
    /// Loopback listener at the test settings' address, in place of the service and of the web site
    /// that curl, the test's browser, fetches: a line that starts with GET is the browser's.
    /// </summary>
    class Listener : IDisposable
    {
        /// <summary>
        /// Read by the serving thread for each non-GET line; the empty default makes
        /// HandleAcadOpenRequest return null.
        /// </summary>
        public string Reply = "";
        /// <summary>
        /// Blocking queues let the test thread wait, with a timeout, for lines received on the
        /// serving thread.
        /// </summary>
        public readonly BlockingCollection<string> Requests = new BlockingCollection<string>();
        public readonly BlockingCollection<string> Urls = new BlockingCollection<string>();
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 47117);

        public Listener()
        {
            // Lets each test's listener bind the fixed port again soon after the previous test's
            // listener stopped.
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            // A background thread does not keep the test process alive after the tests finish.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            try
            {
                while (true)
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        // One line in and one reply out per connection, matching the single
                        // exchange that HandleAcadOpenRequest makes.
                        string line = new StreamReader(client.GetStream()).ReadLine();
                        StreamWriter writer = new StreamWriter(client.GetStream());
                        if (line.StartsWith("GET "))
                        {
                            // In "GET /path?query HTTP/1.1" the second token is the path with its
                            // query, which Parse then reads.
                            Urls.Add(line.Split(' ')[1]);
                            // A 204 response has no body, so curl's fetch ends at once.
                            writer.Write("HTTP/1.0 204 No Content\r\n\r\n");
                        }
                        else
                        {
                            Requests.Add(line);
                            writer.WriteLine(Reply);
                        }
                        writer.Flush();
                    }
            }
            catch (Exception)
            {
                // stopped
            }
        }

        public void Dispose()
        {
            // Stopping makes the blocked AcceptTcpClient throw, which ends Serve through its
            // catch.
            listener.Stop();
        }
    }

    public class CommandTests : IDisposable
    {
        /// <summary>
        /// Expected bubble texts come from the plug-in's own resources, so the tests follow any
        /// change to the wording.
        /// </summary>
        private static readonly ResourceManager Resources =
            new ResourceManager("Autodesk.AutoCAD.ButterflyExt.LocalResources", typeof(MainApp).Assembly);
        private readonly Listener service = new Listener();
        private readonly StringWriter console = new StringWriter();
        private readonly TextWriter stdout = Console.Out;

        public CommandTests()
        {
            // Spaces, '&' and '=' in the drawing's name must reach the service and the browser intact.
            ACApp.DocumentManager.Open("a b&c=d.dwg");
            Console.SetOut(console);
            // Sets MainApp.Instance, which Dispose uses to terminate the app.
            new MainApp().Initialize();
        }

        public void Dispose()
        {
            // Terminate clears Instance; the next test's constructor creates a new MainApp.
            MainApp.Instance.Terminate();
            Console.SetOut(stdout);
            service.Dispose();
        }

        private static Dictionary<string, string> Parse(string query)
        {
            // With no '?', IndexOf gives -1 and the whole line is parsed;
            // "fileName=a%20b&requestType=16" gives fileName "a b" and requestType "16".
            return query.Substring(query.IndexOf('?') + 1).Split('&').Select(part => part.Split('='))
                .ToDictionary(pair => Uri.UnescapeDataString(pair[0]), pair => Uri.UnescapeDataString(pair[1]));
        }

        private static string Bubble(string text)
        {
            Assert.NotNull(text);
            // This is the stub tray item's output for a bubble with an empty title.
            return "[] " + text + Environment.NewLine;
        }

        private static Dictionary<string, string> Take(BlockingCollection<string> received)
        {
            string line;
            // Waits up to 10 seconds for the serving thread to receive a line.
            Assert.True(received.TryTake(out line, 10000), "nothing received");
            return Parse(line);
        }

        [Fact]
        public void OnlineColNowOpensBrowserThenPassesServicePrimaryIdToIt()
        {
            // The stub's Open stored the full path, so this is the name the plug-in sends.
            string fileName = ACApp.DocumentManager.MdiActiveDocument.Name;
            MainApp.OnlineColNow();
            // Before any browser was opened, the test expects the command to open the site
            // directly, with requestType 16, and to send nothing to the service.
            Dictionary<string, string> first = Take(service.Urls);
            Assert.Equal(fileName, first["fileName"]);
            Assert.Equal("16", first["requestType"]);
            Assert.Empty(service.Requests);

            // On the second run a browser is already open, so the test expects a service request
            // and then a URL carrying the reply as primaryId.
            service.Reply = "7";
            MainApp.OnlineColNow();
            Dictionary<string, string> request = Take(service.Requests);
            Assert.Equal(fileName, request["fileName"]);
            Assert.Equal(new CollaborateNowActivity().RequestType.ToString(), request["requestType"]);
            Assert.Equal("true", request["isBrowserOpened"]);
            Dictionary<string, string> second = Take(service.Urls);
            // Parse keeps the order of the query, so this also checks the order of the parameters.
            Assert.Equal(new[] { "fileName", "requestType", "primaryId" }, second.Keys);
            Assert.Equal(fileName, second["fileName"]);
            Assert.Equal("7", second["primaryId"]);
        }

        [Fact]
        public void OpenOnMobileShowsSuccessOnReplyOne()
        {
            service.Reply = "1";
            MainApp.OpenOnMobile();
            Assert.Equal(new CloudToMobileActivity().RequestType.ToString(), Take(service.Requests)["requestType"]);
            Assert.Equal(Bubble(Resources.GetString("CLOUD_TO_MOBILE_SUCCESS")), console.ToString());
        }

        [Fact]
        public void CollaborateNowResponseCodeOneIsSilentOthersShowUnknown()
        {
            CollaborateNowRequest request = new CollaborateNowRequest();
            request.doHandleResponseCode(1);
            Assert.Equal("", console.ToString());
            request.doHandleResponseCode(3);
            Assert.Equal(Bubble("Unknown"), console.ToString());
        }

        [Theory]
        [InlineData("0", "CLOUD_TO_MOBILE_NO_DEVICE_REGISTED")]
        [InlineData("2&Share%20it%20first%26now", "Share it first&now")]
        [InlineData("5", null)]
        [InlineData("", null)]
        public void OpenOnMobileReplyCodePicksBubble(string reply, string bubble)
        {
            service.Reply = reply;
            MainApp.OpenOnMobile();
            // GetString gives null for a name that is not a resource, so the literal message text
            // is expected instead; "5" and an empty reply show nothing.
            Assert.Equal(bubble == null ? "" : Bubble(Resources.GetString(bubble) ?? bubble), console.ToString());
        }

        [Fact]
        public void OpenOnMobileLogsReplyThatIsNoNumberAndShowsNoDevice()
        {
            string log = Path.Combine(Path.GetTempPath(), "ButterflyExt.log");
            // Records the log's length first, so only text appended during this test is checked.
            int logged = File.Exists(log) ? File.ReadAllText(log).Length : 0;
            service.Reply = "soon";
            MainApp.OpenOnMobile();
            Assert.Contains("FormatException", File.ReadAllText(log).Substring(logged));
            Assert.Equal(Bubble(Resources.GetString("CLOUD_TO_MOBILE_NO_DEVICE_REGISTED")), console.ToString());
        }

        [Fact]
        public void OnlineColNowOpensNoBrowserWhenServiceRepliesNothing()
        {
            // The first run opens the browser; the second run meets the default empty Reply and
            // must not open another page within two seconds.
            MainApp.OnlineColNow();
            Take(service.Urls);
            MainApp.OnlineColNow();
            Take(service.Requests);
            string url;
            Assert.False(service.Urls.TryTake(out url, 2000), "browser opened on an empty reply");
        }

        [Fact]
        public void UnreachableServiceShowsCannotConnectAndEndsCommand()
        {
            // With the listener stopped, the connection fails with a SocketException; calling
            // Dispose again later only stops the listener a second time.
            service.Dispose();
            MainApp.OpenOnMobile();
            Assert.Equal(Bubble(Resources.GetString("CANNOT_CONNECT_TO_SERVER")), console.ToString());
        }
    }
}
