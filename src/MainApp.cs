/*
 * Connects the host's drawing commands to an online service over TCP and to a web site opened in a
 * browser. Initialize stores the object in Instance and adds a status-bar tray item, and
 * ShowAutoCADBubble needs that tray item, so it works only between Initialize and Terminate. The
 * static command methods build an activity and run it. HandleAcadOpenRequest does one line-based
 * exchange with the service per call. OpenWebBrowser puts the same encoded arguments into a URL
 * and records that a browser was opened.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using ACApp = Autodesk.AutoCAD.ApplicationServices.Application;
using Autodesk.AutoCAD.ButterflyExt.Activities;
using Autodesk.AutoCAD.ButterflyUtil;

namespace Autodesk.AutoCAD.ButterflyExt
{
    /// <summary>
    /// The plug-in's start: the host creates it, calls Initialize and runs its commands by name.
    /// Settings (ServerAddress as host:port, WebSiteUrl, Browser) are appSettings of the host's configuration file.
    /// </summary>
    public class MainApp : IExtensionApplication
    {
        /// <summary>
        /// Set by Initialize and cleared by Terminate, so it is null outside that span.
        /// </summary>
        public static MainApp Instance;

        /// <summary>
        /// Null until Initialize runs.
        /// </summary>
        private TrayItem trayItem;
        /// <summary>
        /// Set only by OpenWebBrowser; nothing in this class resets it to false.
        /// </summary>
        private bool browserConnected;

        public void Initialize()
        {
            Instance = this;
            trayItem = new TrayItem();
            ACApp.StatusBar.TrayItems.Add(trayItem);
        }

        public void Terminate()
        {
            ACApp.StatusBar.TrayItems.Remove(trayItem);
            Instance = null;
        }

        [CommandMethod("OnlineColNow")]
        public static void OnlineColNow()
        {
            new CollaborateNowActivity().Execute();
        }

        [CommandMethod("OpenOnMobile")]
        public static void OpenOnMobile()
        {
            new CloudToMobileActivity().Execute();
        }

        public void ShowAutoCADBubble(string title, string text)
        {
            TrayItemBubbleWindow bubble = new TrayItemBubbleWindow();
            bubble.Title = title;
            bubble.Text = text;
            trayItem.ShowBubbleWindow(bubble);
        }

        public bool IsBrowserConnectedToClient()
        {
            return browserConnected;
        }

        /// <summary>
        /// Sends the arguments to the service as one line and returns the elements of its one reply line;
        /// an empty reply, or no connection, gives null.
        /// </summary>
        public string[] HandleAcadOpenRequest(Dictionary<string, string> args)
        {
            // For example, "localhost:47117" splits into the host "localhost" and the port
            // "47117".
            string[] address = ConfigurationManager.AppSettings["ServerAddress"].Split(':');
            try
            {
                // Each call opens its own connection, and the using block closes it once the reply
                // is read.
                using (TcpClient client = new TcpClient(address[0], Convert.ToInt32(address[1])))
                {
                    StreamWriter writer = new StreamWriter(client.GetStream());
                    // The arguments go out as one line; for example, fileName "a b&c=d.dwg"
                    // becomes "fileName=a%20b%26c%3Dd.dwg".
                    writer.WriteLine(Encode(args));
                    writer.Flush();
                    // ReadLine gives null when the service closes without sending a line, so that
                    // case also returns null.
                    string reply = new StreamReader(client.GetStream()).ReadLine();
                    if (String.IsNullOrEmpty(reply))
                        return null;
                    // For example, the reply "2&Share%20it%20first%26now" gives "2" and "Share it
                    // first&now"; an escaped '&' does not split an element.
                    return reply.Split('&').Select(Uri.UnescapeDataString).ToArray();
                }
            }
            catch (SocketException se)
            {
                // Only socket failures are caught: the error is logged without its stack trace and
                // the user sees a bubble with no title.
                Logger.log(se, false);
                ShowAutoCADBubble("", LocalResources.CANNOT_CONNECT_TO_SERVER);
                return null;
            }
        }

        public void OpenWebBrowser(Dictionary<string, string> args)
        {
            // The query has the same encoding as the service line, so spaces, '&' and '=' in
            // values survive.
            string url = ConfigurationManager.AppSettings["WebSiteUrl"] + "?" + Encode(args);
            string browser = ConfigurationManager.AppSettings["Browser"];
            // With no Browser setting, the URL goes to the system handler; otherwise the named
            // program gets the URL as its argument.
            if (String.IsNullOrEmpty(browser))
                Process.Start(url);
            else
                Process.Start(browser, url);
            // Set once the process is started, whether or not the page loads.
            browserConnected = true;
        }

        private static string Encode(Dictionary<string, string> args)
        {
            // Keys and values are escaped separately, so an '=' or '&' inside either one cannot be
            // mistaken for a separator.
            return String.Join("&", args.Select(arg => Uri.EscapeDataString(arg.Key) + "=" + Uri.EscapeDataString(arg.Value)));
        }
    }
}
