namespace Assets.Scripts.System.Slam.Model
{
    public enum CartridgeType
    {
        /// <summary>
        /// Perk is 0, so an unset CartridgeType field reads as Perk.
        /// </summary>
        Perk, Consumable
    }
}
