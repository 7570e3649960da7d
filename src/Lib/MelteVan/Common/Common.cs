using System;

namespace MelteVan.Common {
    class CommForVersion {
        public static bool FullVersion = false; //Check free version or full version
        public static bool WebVersion = false; //Check Web Version 
    }
}
