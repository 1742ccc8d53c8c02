/*
 * Exposes localized label texts as static properties; each getter calls ResourceManager.GetString
 * with a key that repeats the property name exactly and hands back its result. Every access
 * performs a new lookup with no caching, and no getter catches a missing-key exception the way
 * ResourceHelper.SafeGetString does.
 */
namespace Assets.Scripts.System.Resources
{
    /// <summary>
    /// The class is spelled StellarNetResources while the file is StellarnetResources.cs; C# does
    /// not require these to match, so references must use the class spelling.
    /// </summary>
    public static class StellarNetResources
    {
        public static string Seen
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Seen"); }
        }    
		
        public static string Used
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Used"); }
        }    
		
        public static string Perks
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Perks"); }
        }    
		
        public static string Consumables
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Consumables"); }
        }    
		
        public static string Spacecrafts
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Spacecrafts"); }
        }    
		
        public static string Completed
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Completed"); }
        }    
		
        /// <summary>
        /// SN_Bosses is the only prefixed key here; its text is looked up under SN_Bosses, not
        /// Bosses, so it cannot collide with a plain Bosses entry.
        /// </summary>
        public static string SN_Bosses
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("SN_Bosses"); }
        }    
		
        public static string Fights
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Fights"); }
        }    
		
        public static string Wins
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Wins"); }
        }    
		
        /// <summary>
        /// LockedElement is a fixed key; the getter takes no element argument, so any per-element
        /// text has to be built by the caller.
        /// </summary>
        public static string LockedElement
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("LockedElement"); }
        }
        public static string Runs
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Runs"); }
        }
        public static string FlightTime
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("FlightTime"); }
        }
        /// <summary>
        /// Returns the raw resource text; any placeholders in it are left for the caller to fill,
        /// since the getter does no formatting.
        /// </summary>
        public static string FlightTimeDisplayFormat
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("FlightTimeDisplayFormat"); }
        }
		
        /// <summary>
        /// Runs and RunsCompleted, like Kills and Total, are separate keys rather than one composed
        /// from another.
        /// </summary>
        public static string Overview
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Overview"); }
        }
        public static string Visits
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Visits"); }
        }
        public static string Cleared
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Cleared"); }
        }
        public static string RunsCompleted
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("RunsCompleted"); }
        }
        public static string Deaths
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Deaths"); }
        }
        public static string TimeInGame
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("TimeInGame"); }
        }
        public static string Kills
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Kills"); }
        }
        public static string Total
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Total"); }
        }
        public static string Unlocked
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Unlocked"); }
        }
    }
}
