namespace Assets.Scripts.System.Services
{
    /// <summary>
    /// None is zero; sizes ascend from Small to ExtraLarge.
    /// </summary>
    public enum ExplosionType
    {
        None, Small, Medium, Large, ExtraLarge
    }
}
