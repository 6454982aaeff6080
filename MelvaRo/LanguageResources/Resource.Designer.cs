//------------------------------------------------------------------------------
// Strongly typed access to LanguageResources/Resource.resx (the sizing screen's prompts).
//------------------------------------------------------------------------------

namespace MelvaRo.LanguageResources {
    using System;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resource {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resource() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("MelvaRo.LanguageResources.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string resEnter {
            get { return ResourceManager.GetString("resEnter", resourceCulture); }
        }

        internal static string resEnterValue {
            get { return ResourceManager.GetString("resEnterValue", resourceCulture); }
        }

        internal static string resSizingSelTagNo {
            get { return ResourceManager.GetString("resSizingSelTagNo", resourceCulture); }
        }

        internal static string resSizingBodyDesign {
            get { return ResourceManager.GetString("resSizingBodyDesign", resourceCulture); }
        }

        internal static string resSizingSelBodyDesign {
            get { return ResourceManager.GetString("resSizingSelBodyDesign", resourceCulture); }
        }

        internal static string resSizingSelPortType {
            get { return ResourceManager.GetString("resSizingSelPortType", resourceCulture); }
        }

        internal static string resSizingSelTrimType {
            get { return ResourceManager.GetString("resSizingSelTrimType", resourceCulture); }
        }

        internal static string resSizingSelOrderCode {
            get { return ResourceManager.GetString("resSizingSelOrderCode", resourceCulture); }
        }

        internal static string resSizingSelValveSeries {
            get { return ResourceManager.GetString("resSizingSelValveSeries", resourceCulture); }
        }

        internal static string resSizingSelService {
            get { return ResourceManager.GetString("resSizingSelService", resourceCulture); }
        }

        internal static string resSizingSelValveSize {
            get { return ResourceManager.GetString("resSizingSelValveSize", resourceCulture); }
        }
    }
}
