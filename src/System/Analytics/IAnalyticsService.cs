/*
 * Game-facing analytics contract covering sessions, levels and runs, errors, and gameplay choices
 * such as perks, missions, milestones, controllers, wave quits and cartridges.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Features.Perks;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Slam;
using Assets.Scripts.System.Slam.Milestones;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Analytics
{
    public interface IAnalyticsService
    {
        void ReportLevel(MetricDatabase level);
        /// <summary>
        /// Unlike ReportLevel, this also carries the RunEndedReason for how the run finished.
        /// </summary>
        void ReportRun(MetricDatabase level, RunEndedReason reason);
        void SessionStart(int nrOfSession);
        void SessionEnd();
        void ReportError(string message);
        /// <summary>
        /// Takes every offered perk together with the one that was selected.
        /// </summary>
        void ReportPerks(IEnumerable<IPerk> perks, IPerk selectedPerk);
        void ReportMilestone(IMilestone l);
        void ReportController(string controllerName, string interfaceUsed);
        void ReportWaveQuit(Spacecraft playerSpacecraft, string waveId);
        void ReportMissions(IEnumerable<IMission> missions);
        void ReportMissionComplete(IMission m);
        void ReportCartdridges(IEnumerable<Cartdridge> cartdridges);
        /// <summary>
        /// Reports a single cartridge with a usage count, whereas ReportCartdridges takes a whole
        /// collection.
        /// </summary>
        void ReportCartdridgesUsage(Cartdridge cart, int count);
    }
}
