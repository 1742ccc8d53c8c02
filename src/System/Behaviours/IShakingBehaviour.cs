/*
 * Camera shake behaviour: start a configured shake now, or after a given delay.
 */
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Behaviours
{
    public interface IShakingBehaviour
    {
        void StartShake(CamShakeConfig config);
        void StartShakeAfter(CamShakeConfig config, float delay);
    }
}
