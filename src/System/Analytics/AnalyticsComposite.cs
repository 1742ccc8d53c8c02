/*
 * Fans out every analytics report to a list of analytics services given at construction. Each
 * method calls the same method on each service in array order, and each call is wrapped in
 * SaveCall. An exception from one service is therefore dropped and does not stop later services or
 * reach the caller. With no services, every report does nothing.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.System.Features.Perks;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Slam;
using Assets.Scripts.System.Slam.Milestones;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Analytics
{
    public class AnalyticsComposite : IAnalyticsService
    {
        /// <summary>
        /// Holds the services in the order passed to the constructor, which is also the order in
        /// which they are called.
        /// </summary>
        private readonly IAnalyticsService[] _analytics;
        /// <summary>
        /// Because the parameter is params, it can be called with any number of services, including
        /// none, which gives an empty array.
        /// </summary>
        public AnalyticsComposite(params IAnalyticsService[] analytics)
        {
            _analytics = analytics;
        }

        public void ReportLevel(MetricDatabase level)
        {
            // Each service gets its own SaveCall, so if the first of three services throws, the
            // second and third are still called.
            foreach (var analyticsService in _analytics)
            {
                SaveCall(()=>
                {
                    analyticsService.ReportLevel(level);
                });
            }
        }

        public void ReportRun(MetricDatabase level, RunEndedReason reason)
        {
            foreach (var analyticsService in _analytics)
            {
                SaveCall(() =>
                {
                    analyticsService.ReportRun(level, reason);
                });
            }
        }

        /// <summary>
        /// nrOfSession is passed unchanged to every service.
        /// </summary>
        public void SessionStart(int nrOfSession)
        {
            foreach (var analyticsService in _analytics)
            {
                SaveCall(() =>
                {
                    analyticsService.SessionStart(nrOfSession);
                });
            }
        }

        public void SessionEnd()
        {
            foreach (var analyticsService in _analytics)
            {
                SaveCall(() =>
                {
                    analyticsService.SessionEnd();
                });
            }
        }

        public void ReportError(string message)
        {
            foreach (var analyticsService in _analytics)
            {
                SaveCall(() =>
                {
                    analyticsService.ReportError(message);
                });
            }
        }

        public void ReportPerks(IEnumerable<IPerk> perks, IPerk selectedPerk)
        {
            foreach (var analyticsService in _analytics)
            {
                SaveCall(() =>
                {
                    analyticsService.ReportPerks(perks, selectedPerk);
                });
            }
        }

        /// <summary>
        /// The same milestone object goes to every service; this method neither copies nor checks
        /// it.
        /// </summary>
        public void ReportMilestone(IMilestone l)
        {
            foreach (var analyticsService in _analytics)
            {
                SaveCall(() =>
                {
                    analyticsService.ReportMilestone(l);
                });
            }
        }

        public void ReportController(string controllerName, string interfaceUsed)
        {
            foreach (var analyticsService in _analytics)
            {
                SaveCall(() =>
                {
                    analyticsService.ReportController(controllerName, interfaceUsed);
                });
            }
        }

        public void ReportWaveQuit(Spacecraft playerSpacecraft, string waveId)
        {
            foreach (var analyticsService in _analytics)
            {
                SaveCall(() =>
                {
                    analyticsService.ReportWaveQuit(playerSpacecraft, waveId);
                });
            }
        }

        /// <summary>
        /// The same missions sequence is handed to each service, so a lazily evaluated sequence may
        /// be enumerated once per service.
        /// </summary>
        public void ReportMissions(IEnumerable<IMission> missions)
        {
            foreach (var analyticsService in _analytics)
            {
                SaveCall(() =>
                {
                    analyticsService.ReportMissions(missions);
                });
            }
        }

        public void ReportMissionComplete(IMission m)
        {
            foreach (var analyticsService in _analytics)
            {
                SaveCall(() =>
                {
                    analyticsService.ReportMissionComplete(m);
                });
            }
        }

        public void ReportCartdridges(IEnumerable<Cartdridge> cartdridges)
        {
            foreach (var analyticsService in _analytics)
            {
                SaveCall(() =>
                {
                    analyticsService.ReportCartdridges(cartdridges);
                });
            }
        }

        /// <summary>
        /// count goes to each service as given, with no range check here.
        /// </summary>
        public void ReportCartdridgesUsage(Cartdridge cart, int count)
        {
            foreach (var analyticsService in _analytics)
            {
                SaveCall(() =>
                {
                    analyticsService.ReportCartdridgesUsage(cart, count);
                });
            }
        }


        /// <summary>
        /// Runs the action and catches any Exception, so a failing service adds no error report and
        /// the loop moves on.
        /// </summary>
        private void SaveCall(Action a)
        {
            try
            {
                a();
            }
            catch(Exception)
            {
                //do nothing
            }
        }
    }
}
