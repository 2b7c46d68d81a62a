namespace Autodesk.AutoCAD.ButterflyExt {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LocalResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Autodesk.AutoCAD.ButterflyExt.LocalResources", typeof(LocalResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string CANNOT_CONNECT_TO_SERVER {
            get {
                return ResourceManager.GetString("CANNOT_CONNECT_TO_SERVER", resourceCulture);
            }
        }
        
        internal static string CHOOSE_FILES_TO_UPLOAD {
            get {
                return ResourceManager.GetString("CHOOSE_FILES_TO_UPLOAD", resourceCulture);
            }
        }
        
        internal static string CLIENT_DATA_NOT_INITIALIZED {
            get {
                return ResourceManager.GetString("CLIENT_DATA_NOT_INITIALIZED", resourceCulture);
            }
        }
        
        internal static string CLOSE {
            get {
                return ResourceManager.GetString("CLOSE", resourceCulture);
            }
        }
        
        internal static string CLOUD_TO_MOBILE_NO_DEVICE_REGISTED {
            get {
                return ResourceManager.GetString("CLOUD_TO_MOBILE_NO_DEVICE_REGISTED", resourceCulture);
            }
        }
        
        internal static string CLOUD_TO_MOBILE_SUCCESS {
            get {
                return ResourceManager.GetString("CLOUD_TO_MOBILE_SUCCESS", resourceCulture);
            }
        }
        
        internal static string DRAWING_CANNOT_BE_UPLOADED {
            get {
                return ResourceManager.GetString("DRAWING_CANNOT_BE_UPLOADED", resourceCulture);
            }
        }
        
        internal static string EXTENSION_DISABLED {
            get {
                return ResourceManager.GetString("EXTENSION_DISABLED", resourceCulture);
            }
        }
        
        internal static string FAILED {
            get {
                return ResourceManager.GetString("FAILED", resourceCulture);
            }
        }
        
        internal static string FILE_CANNOT_BE_SYNCED {
            get {
                return ResourceManager.GetString("FILE_CANNOT_BE_SYNCED", resourceCulture);
            }
        }
        
        internal static string FILE_NOT_FOUND {
            get {
                return ResourceManager.GetString("FILE_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string FILE_SIZE_EXCEEDS_LIMIT {
            get {
                return ResourceManager.GetString("FILE_SIZE_EXCEEDS_LIMIT", resourceCulture);
            }
        }
        
        internal static string GET_LINK_DIALOG {
            get {
                return ResourceManager.GetString("GET_LINK_DIALOG", resourceCulture);
            }
        }
        
        internal static string LAST_UPLOAD_COL {
            get {
                return ResourceManager.GetString("LAST_UPLOAD_COL", resourceCulture);
            }
        }
        
        internal static string LOAD_DATA {
            get {
                return ResourceManager.GetString("LOAD_DATA", resourceCulture);
            }
        }
        
        internal static string LOGIN_DIALOG {
            get {
                return ResourceManager.GetString("LOGIN_DIALOG", resourceCulture);
            }
        }
        
        internal static string LOGOUT_FORCED_REMOTELY {
            get {
                return ResourceManager.GetString("LOGOUT_FORCED_REMOTELY", resourceCulture);
            }
        }
        
        internal static string MANAGE_UPLOAD_DIALOG {
            get {
                return ResourceManager.GetString("MANAGE_UPLOAD_DIALOG", resourceCulture);
            }
        }
        
        internal static string MANAGE_UPLOADS {
            get {
                return ResourceManager.GetString("MANAGE_UPLOADS", resourceCulture);
            }
        }
        
        internal static string MANAGE_UPLOADS_ACAD_DRAWING {
            get {
                return ResourceManager.GetString("MANAGE_UPLOADS_ACAD_DRAWING", resourceCulture);
            }
        }
        
        internal static string MANAGE_UPLOADS_DESC {
            get {
                return ResourceManager.GetString("MANAGE_UPLOADS_DESC", resourceCulture);
            }
        }
        
        internal static string MANAGE_UPLOADS_MISSING {
            get {
                return ResourceManager.GetString("MANAGE_UPLOADS_MISSING", resourceCulture);
            }
        }
        
        internal static string MANAGE_UPLOADS_NEVER {
            get {
                return ResourceManager.GetString("MANAGE_UPLOADS_NEVER", resourceCulture);
            }
        }
        
        internal static string MANAGE_UPLOADS_PAUSED {
            get {
                return ResourceManager.GetString("MANAGE_UPLOADS_PAUSED", resourceCulture);
            }
        }
        
        internal static string MANAGE_UPLOADS_UPLOADING {
            get {
                return ResourceManager.GetString("MANAGE_UPLOADS_UPLOADING", resourceCulture);
            }
        }
        
        internal static string NAME_COL {
            get {
                return ResourceManager.GetString("NAME_COL", resourceCulture);
            }
        }
        
        internal static string NANAGE_UPLOADS_UPLOADED {
            get {
                return ResourceManager.GetString("NANAGE_UPLOADS_UPLOADED", resourceCulture);
            }
        }
        
        internal static string NO_OPENED_DRAWING {
            get {
                return ResourceManager.GetString("NO_OPENED_DRAWING", resourceCulture);
            }
        }
        
        internal static string PATH_COL {
            get {
                return ResourceManager.GetString("PATH_COL", resourceCulture);
            }
        }
        
        internal static string READ_ONLY_FILE_ALREADY_EXISTS {
            get {
                return ResourceManager.GetString("READ_ONLY_FILE_ALREADY_EXISTS", resourceCulture);
            }
        }
        
        internal static string REMOVE_UPLOAD {
            get {
                return ResourceManager.GetString("REMOVE_UPLOAD", resourceCulture);
            }
        }
        
        internal static string RESUME_ALL_UPLOADS {
            get {
                return ResourceManager.GetString("RESUME_ALL_UPLOADS", resourceCulture);
            }
        }
        
        internal static string SHARE_A_FILE_DIALOG {
            get {
                return ResourceManager.GetString("SHARE_A_FILE_DIALOG", resourceCulture);
            }
        }
        
        internal static string SIZE_COL {
            get {
                return ResourceManager.GetString("SIZE_COL", resourceCulture);
            }
        }
        
        internal static string START_UPLOAD {
            get {
                return ResourceManager.GetString("START_UPLOAD", resourceCulture);
            }
        }
        
        internal static string STATUS_COL {
            get {
                return ResourceManager.GetString("STATUS_COL", resourceCulture);
            }
        }
        
        internal static string STOP_ALL_UPLOADS {
            get {
                return ResourceManager.GetString("STOP_ALL_UPLOADS", resourceCulture);
            }
        }
        
        internal static string STOP_UPLOADING {
            get {
                return ResourceManager.GetString("STOP_UPLOADING", resourceCulture);
            }
        }
        
        internal static string TIMELINE_DIALOG {
            get {
                return ResourceManager.GetString("TIMELINE_DIALOG", resourceCulture);
            }
        }
        
        internal static string TYPE_COL {
            get {
                return ResourceManager.GetString("TYPE_COL", resourceCulture);
            }
        }
        
        internal static string UNABLE_CONNECT_AUTOCADWS_SERVICE {
            get {
                return ResourceManager.GetString("UNABLE_CONNECT_AUTOCADWS_SERVICE", resourceCulture);
            }
        }
        
        internal static string UPLOAD_DIALOG {
            get {
                return ResourceManager.GetString("UPLOAD_DIALOG", resourceCulture);
            }
        }
        
        internal static string UPLOAD_FILES {
            get {
                return ResourceManager.GetString("UPLOAD_FILES", resourceCulture);
            }
        }
        
        internal static string UPLOADED {
            get {
                return ResourceManager.GetString("UPLOADED", resourceCulture);
            }
        }
        
        internal static string VIEW_ONLINE_FAILED {
            get {
                return ResourceManager.GetString("VIEW_ONLINE_FAILED", resourceCulture);
            }
        }
    }
}
