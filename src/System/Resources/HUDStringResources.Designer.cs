#pragma warning disable 1591

namespace Assets.Scripts.System.Resources {
    using Assets.Scripts.IOToolkit.Resources;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public static class HUDStringResources {
        public static string SpacecraftFactory {
            get {
                return ResourceManager.GetString("SpacecraftFactory");
            }
        }
        
        public static string Of {
            get {
                return ResourceManager.GetString("Of");
            }
        }
    }
}

#pragma warning restore 1591
