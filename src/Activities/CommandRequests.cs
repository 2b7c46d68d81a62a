/*
 * Defines two activities, each with a fixed caption, name, id, empty image and request type, and
 * each building its matching request object through CreateAutocadRequest. Each activity's
 * RequestType equals the type code its request class passes to BaseRequest: 16 for collaborating
 * and 17 for opening on mobile.
 */
using System;
using System.Net.Sockets;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using System.Windows;
using System.Windows.Forms;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using ACApp = Autodesk.AutoCAD.ApplicationServices.Application;
using Autodesk.AutoCAD.ButterflyExt;
using Autodesk.AutoCAD.ButterflyUtil;

namespace Autodesk.AutoCAD.ButterflyExt.Activities
{
    public class CollaborateNowActivity : AppBrowserRequestActivity
    {
        public CollaborateNowActivity()
            : base()
        {
        }

        public override String Caption
        {
            get
            {
                return "CollaborateNow";
            }
        }

        public override String Name
        {
            get
            {
                // Name differs from Caption here, while CloudToMobileActivity returns the same
                // string for both.
                return "OnlineColNow";
            }
        }

        public override String Id
        {
            get
            {
                return "COLLABORATE_NOW_COMMAND_ID";
            }
        }

        public override String Image
        {
            get
            {
                return string.Empty;
            }
        }

        public override int RequestType
        {
            get
            {
                // Keep this equal to the 16 that CollaborateNowRequest passes to base, because
                // that value is what Execute writes into the arguments as requestType.
                return 16;
            }
        }

        protected override IAutocadRequest CreateAutocadRequest()
        {
            // A new request object is created on every call, so no request state carries over
            // between invocations.
            return new CollaborateNowRequest();
        }
    }

    public class CloudToMobileActivity : AppBrowserRequestActivity
    {
        public CloudToMobileActivity()
            : base()
        {
        }

        public override String Caption
        {
            get
            {
                return "OpenOnMobile";
            }
        }

        public override String Name
        {
            get
            {
                return "OpenOnMobile";
            }
        }

        public override String Id
        {
            get
            {
                return "CLOUD_TO_MOBILE_COMMAND_ID";
            }
        }

        public override String Image
        {
            get
            {
                return string.Empty;
            }
        }

        public override int RequestType
        {
            get
            {
                // Keep this equal to the 17 that CloudToMobileRequest passes to base, for the same
                // reason as in CollaborateNowActivity.
                return 17;
            }
        }

        protected override IAutocadRequest CreateAutocadRequest()
        {
            // Returns a fresh CloudToMobileRequest each time.
            return new CloudToMobileRequest();
        }
    }
}
