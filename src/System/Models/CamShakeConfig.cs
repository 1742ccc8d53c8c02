/*
 * Holds a camera shake's duration and amplitude as public serializable fields; both start at zero
 * with the parameterless constructor, and Clear sets both back to zero.
 */
namespace Assets.Scripts.System.Models
{
    using global::System;

    [Serializable]
    public class CamShakeConfig
    {
        public CamShakeConfig()
        {
        }

        public CamShakeConfig(float duration, float amplitude)
        {
            this.Duration = duration;
            this.Amplitude = amplitude;
        }

        public float Duration;
        public float Amplitude;

        public void Clear()
        {
            this.Duration = 0f;
            this.Amplitude = 0f;
        }
    }
}
