//------------------------------------------------------------------------------
// Strongly typed access to Properties/Resources.resx (the images and the icon that the program
// shows). The images are blank placeholders.
//------------------------------------------------------------------------------

namespace MelvaRo.Properties {
    using System;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("MelvaRo.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap add1 {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("add1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap calrivan_logo {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("calrivan_logo", resourceCulture); }
        }

        internal static System.Drawing.Icon CalrivanIcon1 {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("CalrivanIcon1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Cydetra_Logo {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Cydetra_Logo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Flowtech_Logo {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Flowtech_Logo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap folder {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("folder", resourceCulture); }
        }

        internal static System.Drawing.Bitmap green_check_mark {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("green_check_mark", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Ind_green {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Ind_green", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Ind_red {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Ind_red", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Ind_yellow {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Ind_yellow", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Msg_error {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Msg_error", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Msg_info {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Msg_info", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Msg_question {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Msg_question", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Msg_success {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Msg_success", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Msg_warning {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Msg_warning", resourceCulture); }
        }
    }
}
