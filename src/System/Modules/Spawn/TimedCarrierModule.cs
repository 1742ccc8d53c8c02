/*
 * Spawns the carrier's models again and again on a timer for as long as the component runs.
 * Initialize starts SpawningRoutine. The routine waits one spawning interval, then loops: Spawn,
 * replace the model list with new spacecraft of the same names, and wait.
 */
using System.Collections;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Spacecraft;
using UnityEngine;
using Spacecraft = Assets.Scripts.System.Models.Spacecraft.Spacecraft;

namespace Assets.Scripts.System.Modules.Spawn
{
    public class TimedCarrierModule : CarrierModuleBase
    {
        [Inject]
        public SpacecraftController SpacecraftController { get; set; }
        
        //-------------------------------------------------------
        // Constructor
        //-------------------------------------------------------
        public TimedCarrierModule()
            : base()
        {

        }

        //-------------------------------------------------------
        // Methods
        //-------------------------------------------------------
        #region Methods

        public override void Initialize(Spacecraft spacecraft)
        {
            base.Initialize(spacecraft);

            StartCoroutine(SpawningRoutine());
        }

        private IEnumerator SpawningRoutine()
        {
            //wait initially, so the player is not unfair
            var interval = Configuration.SpawningInterval.Value;
            yield return new WaitForSeconds(interval);

            //extra waiting for spawns, so we don't need logic when doing spawns back to back
            if(Configuration.SpawnIntervalBetweenSpacecrafts != null)
                interval += Configuration.SpawnIntervalBetweenSpacecrafts.Value * Configuration.Count;

            // The loop wait also covers the time a batch takes: SpawningInterval 5, 0.5 s between
            // Count 4 clones and AnimationDuration 1 give 5 + 2 + 2 = 9 s.
            if(Configuration.AnimationDuration != null)
                interval += Configuration.AnimationDuration.Value * 2;

            while (true)
            {
                Spawn();
                RenewModelList();
                yield return new WaitForSeconds(interval);
            }
        }

        private void RenewModelList()
        {
            for (var i = 0; i < ModelList.Count; i++)
            {
                // Entries are replaced by fresh spacecraft fetched by name. The DoSpawn coroutine
                // just started reads the list as it goes, so its later clones already use these
                // new entries.
                ModelList[i] = SpacecraftController.GetNewSpacecraft(ModelList[i].Name);
            }
        }
        #endregion
    }
}
