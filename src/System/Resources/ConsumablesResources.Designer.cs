#pragma warning disable 1591

namespace Assets.Scripts.System.Resources {
    using Assets.Scripts.IOToolkit.Resources;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public static class ConsumablesResources {
        public static string AtomicBombConsumable_Name {
            get {
                return ResourceManager.GetString("AtomicBombConsumable_Name");
            }
        }
        
        public static string AtomicBombConsumable_Description {
            get {
                return ResourceManager.GetString("AtomicBombConsumable_Description");
            }
        }
        
        public static string BlackHoleConsumable_Name {
            get {
                return ResourceManager.GetString("BlackHoleConsumable_Name");
            }
        }
        
        public static string BlackHoleConsumable_Description {
            get {
                return ResourceManager.GetString("BlackHoleConsumable_Description");
            }
        }
        
        public static string BlackHoleGrenadeConsumable_Name {
            get {
                return ResourceManager.GetString("BlackHoleGrenadeConsumable_Name");
            }
        }
        
        public static string BlackHoleGrenadeConsumable_Description {
            get {
                return ResourceManager.GetString("BlackHoleGrenadeConsumable_Description");
            }
        }
        
        public static string DeactivateEnemeiesNavigationConsumable_Name {
            get {
                return ResourceManager.GetString("DeactivateEnemeiesNavigationConsumable_Name");
            }
        }
        
        public static string DeactivateEnemeiesNavigationConsumable_Description {
            get {
                return ResourceManager.GetString("DeactivateEnemeiesNavigationConsumable_Description");
            }
        }
        
        public static string DisableWeaponsFor10SecondsConsumable_Name {
            get {
                return ResourceManager.GetString("DisableWeaponsFor10SecondsConsumable_Name");
            }
        }
        
        public static string DisableWeaponsFor10SecondsConsumable_Description {
            get {
                return ResourceManager.GetString("DisableWeaponsFor10SecondsConsumable_Description");
            }
        }
        
        public static string MissileBarrageConsumable_Name {
            get {
                return ResourceManager.GetString("MissileBarrageConsumable_Name");
            }
        }
        
        public static string MissileBarrageConsumable_Description {
            get {
                return ResourceManager.GetString("MissileBarrageConsumable_Description");
            }
        }
        
        public static string PlayerAsBlackHoleConsumable_Name {
            get {
                return ResourceManager.GetString("PlayerAsBlackHoleConsumable_Name");
            }
        }
        
        public static string PlayerAsBlackHoleConsumable_Description {
            get {
                return ResourceManager.GetString("PlayerAsBlackHoleConsumable_Description");
            }
        }
        
        public static string SpacecraftShieldConsumable_Name {
            get {
                return ResourceManager.GetString("SpacecraftShieldConsumable_Name");
            }
        }
        
        public static string SpacecraftShieldConsumable_Description {
            get {
                return ResourceManager.GetString("SpacecraftShieldConsumable_Description");
            }
        }
        
        public static string Take24PercentDamageOver10Seconds_Name {
            get {
                return ResourceManager.GetString("Take24PercentDamageOver10Seconds_Name");
            }
        }
        
        public static string Take24PercentDamageOver10Seconds_Description {
            get {
                return ResourceManager.GetString("Take24PercentDamageOver10Seconds_Description");
            }
        }
        
        public static string Take18DamageConsumable_Name {
            get {
                return ResourceManager.GetString("Take18DamageConsumable_Name");
            }
        }
        
        public static string Take18DamageConsumable_Description {
            get {
                return ResourceManager.GetString("Take18DamageConsumable_Description");
            }
        }
        
        public static string BulletTimeConsumable_Name {
            get {
                return ResourceManager.GetString("BulletTimeConsumable_Name");
            }
        }
        
        public static string BulletTimeConsumable_Description {
            get {
                return ResourceManager.GetString("BulletTimeConsumable_Description");
            }
        }
        
        public static string DamageUpTimeScaleUpConsumable_Name {
            get {
                return ResourceManager.GetString("DamageUpTimeScaleUpConsumable_Name");
            }
        }
        
        public static string DamageUpTimeScaleUpConsumable_Description {
            get {
                return ResourceManager.GetString("DamageUpTimeScaleUpConsumable_Description");
            }
        }
    }
}

#pragma warning restore 1591
