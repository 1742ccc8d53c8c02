/*
 * Exposes localized texts as static read-only properties: each getter asks IOToolkit's
 * ResourceManager.GetString for a key spelled exactly like the property name and returns whatever
 * comes back. Nothing is cached, so every read is a fresh lookup. Unlike
 * ResourceHelper.SafeGetString, no getter here catches KeyNotFoundException, so a key missing from
 * the resource table reaches the caller instead of turning into the placeholder text.
 */
namespace Assets.Scripts.System.Resources
{
    /// <summary>
    /// Property name and key must stay identical in spelling and case; renaming a property alone
    /// leaves the old key in its string literal, and editing the literal alone points the property
    /// at a different resource entry.
    /// </summary>
    public static class PropertyNamesResources
    {
        /// <summary>
        /// Lowercase stat labels run from health through projectilescount; their keys keep that
        /// single-word spelling, so projectilescount has no separator between its words.
        /// </summary>
        public static string health
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("health"); }
        }    
		
        public static string slots
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("slots"); }
        }    
		
        public static string speed
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("speed"); }
        }    
		
        public static string ram
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ram"); }
        }    
		
        public static string firerate
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("firerate"); }
        }    
		
        public static string damage
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("damage"); }
        }    
		
        public static string width
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("width"); }
        }    
		
        public static string lifetime
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("lifetime"); }
        }    
		
        public static string projectilescount
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("projectilescount"); }
        }    
		
        /// <summary>
        /// light, medium, heavy and superheavy are four separate lowercase keys; superheavy is one
        /// word, not a composition of super and heavy.
        /// </summary>
        public static string light
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("light"); }
        }    
		
        public static string medium
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("medium"); }
        }    
		
        public static string heavy
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("heavy"); }
        }    
		
        public static string superheavy
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("superheavy"); }
        }    
		
        /// <summary>
        /// homing through mine follow the same lowercase form; a key the resource table lacks only
        /// fails when its property is read, not when the class loads.
        /// </summary>
        public static string homing
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("homing"); }
        }    
		
        public static string torpedo
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("torpedo"); }
        }    
		
        public static string rocket
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("rocket"); }
        }    
		
        public static string shotgun
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("shotgun"); }
        }    
		
        public static string wonky
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("wonky"); }
        }    
		
        public static string cannon
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("cannon"); }
        }    
		
        public static string missile
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("missile"); }
        }    
		
        /// <summary>
        /// spawnerGrenade is the one camelCase key in the file, and the lookup uses that exact
        /// casing, distinct from the grenade key below.
        /// </summary>
        public static string spawnerGrenade
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("spawnerGrenade"); }
        }    
		
        public static string grenade
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("grenade"); }
        }    
		
        public static string laser
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("laser"); }
        }    
		
        public static string mine
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("mine"); }
        }    
		
        /// <summary>
        /// From EmptySlot on, keys are PascalCase like their property names.
        /// </summary>
        public static string EmptySlot
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("EmptySlot"); }
        }    
		
        /// <summary>
        /// Merchant, Regular, Boss, FinalBoss and ShipUnlock match by spelling the LevelType
        /// members that LevelGraphGenerator assigns, but these properties hold literal keys and
        /// never read the enum.
        /// </summary>
        public static string Merchant
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Merchant"); }
        }    
		
        public static string Regular
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Regular"); }
        }    
		
        public static string Boss
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Boss"); }
        }    
		
        public static string FinalBoss
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("FinalBoss"); }
        }    
		
        public static string ShipUnlock
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ShipUnlock"); }
        }    
		
        /// <summary>
        /// Level and ThreatLevel are separate keys; ThreatLevel is not built from Level.
        /// </summary>
        public static string Level
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("Level"); }
        }    
		
        public static string ThreatLevel
        {
            get { return Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString("ThreatLevel"); }
        }
    }
}
