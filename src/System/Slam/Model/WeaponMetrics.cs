/*
 * An empty type kept as the weapon section of MetricDatabase; it holds no data.
 */
namespace Assets.Scripts.System.Slam.Model
{
    public class WeaponMetrics
    {
    }
}
