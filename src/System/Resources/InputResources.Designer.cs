#pragma warning disable 1591

namespace Assets.Scripts.System.Resources {
    using Assets.Scripts.IOToolkit.Resources;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public static class InputResources {
        public static string Move {
            get {
                return ResourceManager.GetString("Move");
            }
        }
        
        public static string Fire {
            get {
                return ResourceManager.GetString("Fire");
            }
        }
        
        public static string Dash {
            get {
                return ResourceManager.GetString("Dash");
            }
        }
        
        public static string CycleConsumable {
            get {
                return ResourceManager.GetString("CycleConsumable");
            }
        }
        
        public static string FireConsumable {
            get {
                return ResourceManager.GetString("FireConsumable");
            }
        }
        
        public static string PauseMenu {
            get {
                return ResourceManager.GetString("PauseMenu");
            }
        }
    }
}

#pragma warning restore 1591
