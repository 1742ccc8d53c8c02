namespace Assets.Scripts.System.Slam.Model
{
    /// <summary>
    /// Same names and values as FeatureRarity; the cartridge controller converts between them by
    /// value.
    /// </summary>
    public enum CartridgeRarity
    {
        None, Common, Uncommon, Rare, Epic, Legendary
    }
}
