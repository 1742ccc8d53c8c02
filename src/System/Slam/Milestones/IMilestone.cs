using System.ComponentModel;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones
{
    /// <summary>
    /// A goal watched against a metric database; raises "IsCompleted" and "Progress" when they
    /// change.
    /// </summary>
    public interface IMilestone : INotifyPropertyChanged
    {
        string Id { get; }
        MilestoneType Type { get; }
        bool IsCompleted { get; set; }
        float Progress { get; }
        float Goal { get; }
        bool HasProgress { get; }

        /// <summary>
        /// Detaches from the metrics it watches and resets completion and progress.
        /// </summary>
        void Cleanup();

        /// <summary>
        /// Binds the milestone to the given database.
        /// </summary>
        void SetMetrics(MetricDatabase db);
    }
}
