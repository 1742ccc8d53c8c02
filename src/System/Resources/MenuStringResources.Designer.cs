#pragma warning disable 1591

namespace Assets.Scripts.System.Resources {
    using Assets.Scripts.IOToolkit.Resources;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public static class MenuStringResources {
        public static string GameStart {
            get {
                return ResourceManager.GetString("GameStart");
            }
        }
        
        public static string GameQuit {
            get {
                return ResourceManager.GetString("GameQuit");
            }
        }
        
        public static string GameResume {
            get {
                return ResourceManager.GetString("GameResume");
            }
        }
        
        public static string GameMainMenu {
            get {
                return ResourceManager.GetString("GameMainMenu");
            }
        }
        
        public static string GameContinue {
            get {
                return ResourceManager.GetString("GameContinue");
            }
        }
        
        public static string GameTutorial {
            get {
                return ResourceManager.GetString("GameTutorial");
            }
        }
        
        public static string GameAbout {
            get {
                return ResourceManager.GetString("GameAbout");
            }
        }
        
        public static string GameRetry {
            get {
                return ResourceManager.GetString("GameRetry");
            }
        }
        
        public static string GameOptions {
            get {
                return ResourceManager.GetString("GameOptions");
            }
        }
        
        public static string GameOk {
            get {
                return ResourceManager.GetString("GameOk");
            }
        }
        
        public static string GameCancel {
            get {
                return ResourceManager.GetString("GameCancel");
            }
        }
        
        public static string GameOver {
            get {
                return ResourceManager.GetString("GameOver");
            }
        }
        
        public static string Congratulations {
            get {
                return ResourceManager.GetString("Congratulations");
            }
        }
        
        public static string Congratulations_Desc {
            get {
                return ResourceManager.GetString("Congratulations_Desc");
            }
        }
        
        public static string SpacecraftSelection {
            get {
                return ResourceManager.GetString("SpacecraftSelection");
            }
        }
        
        public static string WeaponSelection {
            get {
                return ResourceManager.GetString("WeaponSelection");
            }
        }
        
        public static string ReadySelection {
            get {
                return ResourceManager.GetString("ReadySelection");
            }
        }
        
        public static string ConsumableSelection {
            get {
                return ResourceManager.GetString("ConsumableSelection");
            }
        }
        
        public static string CartdridgesSelection {
            get {
                return ResourceManager.GetString("CartdridgesSelection");
            }
        }
        
        public static string Ready {
            get {
                return ResourceManager.GetString("Ready");
            }
        }
        
        public static string Install {
            get {
                return ResourceManager.GetString("Install");
            }
        }
        
        public static string PerkInstallMessage {
            get {
                return ResourceManager.GetString("PerkInstallMessage");
            }
        }
        
        public static string BackToMainMenu {
            get {
                return ResourceManager.GetString("BackToMainMenu");
            }
        }
        
        public static string SpacecraftUnlockedTitle {
            get {
                return ResourceManager.GetString("SpacecraftUnlockedTitle");
            }
        }
        
        public static string SpacecraftUnlockedFormat {
            get {
                return ResourceManager.GetString("SpacecraftUnlockedFormat");
            }
        }
        
        public static string AboutDesc {
            get {
                return ResourceManager.GetString("AboutDesc");
            }
        }
        
        public static string AboutTitle {
            get {
                return ResourceManager.GetString("AboutTitle");
            }
        }
        
        public static string AchievementUnlockedFormat {
            get {
                return ResourceManager.GetString("AchievementUnlockedFormat");
            }
        }
        
        public static string AchievementUnlocked {
            get {
                return ResourceManager.GetString("AchievementUnlocked");
            }
        }
        
        public static string Missions {
            get {
                return ResourceManager.GetString("Missions");
            }
        }
        
        public static string CompletedMissions {
            get {
                return ResourceManager.GetString("CompletedMissions");
            }
        }
        
        public static string GetReward {
            get {
                return ResourceManager.GetString("GetReward");
            }
        }
        
        public static string Perk {
            get {
                return ResourceManager.GetString("Perk");
            }
        }
        
        public static string Consumable {
            get {
                return ResourceManager.GetString("Consumable");
            }
        }
    }
}

#pragma warning restore 1591
