namespace Assets.Scripts.System.Models
{
    /// <summary>
    /// A source of random values whose spread can be changed.
    /// </summary>
    public interface IDistribution
    {
        float GetRandomValue();
        void SetSigma(float sigma);
    }
}
