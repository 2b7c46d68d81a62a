/*
 * Turns a command into a request: Execute stamps the request type into the argument dictionary and
 * hands it to the subclass's doExecute. The collaborate request asks the main application for a
 * primary id when a browser client is connected, then opens the web browser. When no client is
 * connected, it opens the browser straight away. The cloud-to-mobile request sends the arguments
 * through HandleAcadOpenRequest and turns the first element of the reply into a status bubble.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices ;
using Autodesk.AutoCAD.EditorInput ;

using System.Windows;
using System.Windows.Forms;

using Autodesk.AutoCAD.ButterflyExt;
using Autodesk.AutoCAD.ButterflyUtil;

namespace Autodesk.AutoCAD.ButterflyExt
{
    /// <summary>
    /// A request of one type: Execute adds requestType to the arguments and hands them to doExecute.
    /// </summary>
    public abstract class BaseRequest : IAutocadRequest
    {
        /// <summary>
        /// Fixed by the subclass at construction; Execute writes it into every argument dictionary
        /// as requestType.
        /// </summary>
        private readonly int requestType;

        protected BaseRequest(int type)
        {
            requestType = type;
        }

        public void Execute(Dictionary<string, string> args)
        {
            // Dictionary.Add throws ArgumentException if args already holds requestType, so a
            // given dictionary can pass through Execute only once.
            args.Add("requestType", requestType.ToString());
            doExecute(args);
        }

        protected abstract void doExecute(Dictionary<string, string> args);
    }

    public class CollaborateNowRequest : BaseRequest
    {
        public CollaborateNowRequest()
            : base(16)
        {

        }

        public void doHandleResponseCode(int code)
        {
            switch(code)
            {
                case 1:
                    return;
                default:
                    MainApp.Instance.ShowAutoCADBubble("", "Unknown");
                    break;
            }
        }

        protected override void doExecute(Dictionary<string, string> args)
        {
            if (MainApp.Instance.IsBrowserConnectedToClient() == true)
            { 
                // The flag exists only for the HandleAcadOpenRequest call and is removed
                // afterwards, so OpenWebBrowser never receives it.
                args.Add("isBrowserOpened", "true"); 
                string[] serverResponse = MainApp.Instance.HandleAcadOpenRequest(args); 
                // A null reply ends the request without opening the browser.
                if (serverResponse == null) 
                    return;
 
                // Only the first element of the reply is used, passed on to the browser as
                // primaryId.
                args.Add("primaryId", serverResponse[0]); 
 
                args.Remove("isBrowserOpened"); 
            }
 
            MainApp.Instance.OpenWebBrowser(args);
        }
    }

    public class CloudToMobileRequest : BaseRequest
    {
        private const Int32 CLOUD_TO_MOBILE_NO_DEVICE_REGISTED = 0;
        private const Int32 CLOUD_TO_MOBILE_SUCCESS = 1;
        private const Int32 CLOUD_TO_MOBILE_CUSTOM = 2;

        public CloudToMobileRequest()
            : base(17)
        {

        }

        public void doHandleResponseCode(string[] args)
        {
            if (args == null)
                return;

            // Starting at 0 means a reply whose first element is non-numeric or out of range gets
            // logged and then shows the no-device message.
            Int32 responseCode = CLOUD_TO_MOBILE_NO_DEVICE_REGISTED;
            try
            {
                responseCode = Convert.ToInt32(args[0]);
            }
            catch (FormatException fe)
            {
                Logger.log(fe, true);
            }
            catch (OverflowException oe)
            {
                Logger.log(oe, true);
            }

            switch (responseCode)
            {
                case CLOUD_TO_MOBILE_NO_DEVICE_REGISTED:
                    MainApp.Instance.ShowAutoCADBubble("", LocalResources.CLOUD_TO_MOBILE_NO_DEVICE_REGISTED);
                    break;
                case CLOUD_TO_MOBILE_SUCCESS:
                    MainApp.Instance.ShowAutoCADBubble("", LocalResources.CLOUD_TO_MOBILE_SUCCESS);
                    break;
                case CLOUD_TO_MOBILE_CUSTOM:
                    // Code 2 shows the reply's second element as the bubble text, so a reply of
                    // {"2", text} shows text; such a reply needs at least two elements.
                    MainApp.Instance.ShowAutoCADBubble("", args[1]);
                    break;
                default:
                    break;
            }
        }

        protected override void doExecute(Dictionary<string, string> args)
        {
            // The reply goes straight to doHandleResponseCode, which shows nothing when it is
            // null.
            doHandleResponseCode(MainApp.Instance.HandleAcadOpenRequest(args));
        }
    }
}
