/*
 * Tracks how often each formation type appears and how often each one kills the player, keyed by
 * the factory's runtime type name. DeclareLevelFormations must be called for a level before
 * FormationKilledPlayer can identify a killer. The counter getters create empty counters whenever
 * none is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Level;
using Newtonsoft.Json;
namespace Assets.Scripts.System.Slam.Model
{
    public class FormationMetrics
    {
        private EventCounter _formationAppearances;
        private EventCounter _formationKillTable;
        private List<IFormationFactory> _currentFormations;

        public EventCounter FormationAppearances { get { return _formationAppearances ?? (_formationAppearances = new EventCounter()); } set { _formationAppearances = value; } }
        public EventCounter FormationKillTable { get { return _formationKillTable ?? (_formationKillTable = new EventCounter()); } set { _formationKillTable = value; } }
        [JsonIgnore] public IFormationFactory FormationThatKilledPlayer { get; private set; }

        public void FormationKilledPlayer(int index)
        {
            // An out-of-range index, or no declared formations, clears the killer and changes no
            // counts.
            if (index < 0 || _currentFormations == null || _currentFormations.Count <= index)
            {
                FormationThatKilledPlayer = null;
                return;
            }
            FormationThatKilledPlayer = _currentFormations.ElementAt(index);
            FormationKillTable.Increment(FormationThatKilledPlayer.GetType().Name);
            // Formations after the killer are taken back out of the appearance counts. Example:
            // [A, B, C] with index 1 makes B the killer, adds 1 to B's kills, subtracts 1 from C's
            // appearances and leaves [A, B].
            foreach (var item in _currentFormations.Skip(index+1))
            {
                FormationAppearances[item.GetType().Name] = FormationAppearances[item.GetType().Name] - 1;
            }
            _currentFormations = _currentFormations.Take(index + 1).ToList(); // for less confusions
        }

        public void DeclareLevelFormations(IEnumerable<IFormationFactory> formations)
        {
            _currentFormations = formations.ToList();
            foreach (var formation in _currentFormations)
            {
                FormationAppearances.Increment(formation.GetType().Name);
            }
            FormationThatKilledPlayer = null;
        }
    }
}
