/*
 * Hive body variants: simple and larva.
 */
namespace Assets.Scripts.System.Level.Model
{
    public enum HiveBodyTypes
    {
        HiveSimple, HiveLarva
    }
}
