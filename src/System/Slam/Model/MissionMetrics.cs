/*
 * Records mission and cartridge statistics as appearance and action counts, each keyed both by
 * identity and by a type or rarity name, and supplies the injected mission list.
 */
using Assets.Scripts.System.Slam.Milestones;

namespace Assets.Scripts.System.Slam.Model
{
    public class MissionCollection : InjectionResolverCollection<IMission>
    {
        public const string MissionsInjectionResolverName = "Missions";

        [Inject(MissionsInjectionResolverName)]
        public InjectionResolverParams Params { get; set; }

        /// <summary>
        /// Runs after injection, so Params is already set when the list is filled from it.
        /// </summary>
        [PostConstruct]
        public void InitList()
        {
            FillList(Params);
        }
    }

    public class MissionMetrics
    {
        private ObjectTypeAndDetailEventCounter _missionsCounters;
        private ObjectTypeAndDetailEventCounter _cartdridgesCounters;

        public ObjectTypeAndDetailEventCounter MissionsCounters
        {
            get { return _missionsCounters ?? (_missionsCounters = new ObjectTypeAndDetailEventCounter()); }
            set { _missionsCounters = value; }
        }

        public ObjectTypeAndDetailEventCounter CartdridgesCounters
        {
            get { return _cartdridgesCounters ?? (_cartdridgesCounters = new ObjectTypeAndDetailEventCounter()); }
            set { _cartdridgesCounters = value; }
        }

        /// <summary>
        /// Completing counts as an action and reporting as an appearance, both under the mission's
        /// Id and its MissionType name.
        /// </summary>
        public void MissionComplete(IMission m)
        {
            MissionsCounters.DeclareAction(m.Id, m.MissionType.ToString());
        }

        /// <summary>
        /// Declares one action per unit used, so a count of zero or less records nothing; for a
        /// count of 3, the reward type and the rarity each gain 3.
        /// </summary>
        public void CartdridgeUsed(Cartdridge c, int count)
        {
            for (var i = 0; i < count; i++)
            {
                CartdridgesCounters.DeclareAction(c.RewardType, c.Rarity.ToString());
            }
        }

        public void ReportMission(IMission m)
        {
            MissionsCounters.DeclareAppearance(m.Id, m.MissionType.ToString());
        }

        public void CartdridgeCaught(Cartdridge c)
        {
            CartdridgesCounters.DeclareAppearance(c.RewardType, c.Rarity.ToString());
        }
    }
}
