#pragma warning disable 1591

namespace Assets.Scripts.System.Resources {
    using Assets.Scripts.IOToolkit.Resources;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public static class MissionsResources {
        public static string Cleared4LevelsWithoutVisitingAMerchantMission_Name {
            get {
                return ResourceManager.GetString("Cleared4LevelsWithoutVisitingAMerchantMission_Name");
            }
        }
        
        public static string Cleared4LevelsWithoutVisitingAMerchantMission_Description {
            get {
                return ResourceManager.GetString("Cleared4LevelsWithoutVisitingAMerchantMission_Description");
            }
        }
        
        public static string HaveOneDroneMission_Name {
            get {
                return ResourceManager.GetString("HaveOneDroneMission_Name");
            }
        }
        
        public static string HaveOneDroneMission_Description {
            get {
                return ResourceManager.GetString("HaveOneDroneMission_Description");
            }
        }
        
        public static string Use3ConsumablesMission_Name {
            get {
                return ResourceManager.GetString("Use3ConsumablesMission_Name");
            }
        }
        
        public static string Use3ConsumablesMission_Description {
            get {
                return ResourceManager.GetString("Use3ConsumablesMission_Description");
            }
        }
        
        public static string VisitOneMerchantMission_Name {
            get {
                return ResourceManager.GetString("VisitOneMerchantMission_Name");
            }
        }
        
        public static string VisitOneMerchantMission_Description {
            get {
                return ResourceManager.GetString("VisitOneMerchantMission_Description");
            }
        }
        
        public static string Cleared8LevelsWithoutVisitingAMerchantMission_Name {
            get {
                return ResourceManager.GetString("Cleared8LevelsWithoutVisitingAMerchantMission_Name");
            }
        }
        
        public static string Cleared8LevelsWithoutVisitingAMerchantMission_Description {
            get {
                return ResourceManager.GetString("Cleared8LevelsWithoutVisitingAMerchantMission_Description");
            }
        }
        
        public static string HaveThreeDronesMission_Name {
            get {
                return ResourceManager.GetString("HaveThreeDronesMission_Name");
            }
        }
        
        public static string HaveThreeDronesMission_Description {
            get {
                return ResourceManager.GetString("HaveThreeDronesMission_Description");
            }
        }
        
        public static string Use7ConsumablesMission_Name {
            get {
                return ResourceManager.GetString("Use7ConsumablesMission_Name");
            }
        }
        
        public static string Use7ConsumablesMission_Description {
            get {
                return ResourceManager.GetString("Use7ConsumablesMission_Description");
            }
        }
        
        public static string VisitTwoMerchantsMission_Name {
            get {
                return ResourceManager.GetString("VisitTwoMerchantsMission_Name");
            }
        }
        
        public static string VisitTwoMerchantsMission_Description {
            get {
                return ResourceManager.GetString("VisitTwoMerchantsMission_Description");
            }
        }
        
        public static string HaveSixDronesMission_Name {
            get {
                return ResourceManager.GetString("HaveSixDronesMission_Name");
            }
        }
        
        public static string HaveSixDronesMission_Description {
            get {
                return ResourceManager.GetString("HaveSixDronesMission_Description");
            }
        }
        
        public static string Use15ConsumablesMission_Name {
            get {
                return ResourceManager.GetString("Use15ConsumablesMission_Name");
            }
        }
        
        public static string Use15ConsumablesMission_Description {
            get {
                return ResourceManager.GetString("Use15ConsumablesMission_Description");
            }
        }
    }
}

#pragma warning restore 1591
