/*
 * Builds the SpaceWinner GameObject under param.Parent, attaches a SpaceWinnerView to it and
 * creates a chain of part views for every worm of the SpaceWinner model. It expects param.Param to
 * be SpaceWinnerViewConfigOptions whose Spacecraft is a SpaceWinner. It also stores the new view
 * back in the options' WinnerView, so whoever holds the options can reach it.
 */
using UnityEngine;
using Assets.Scripts.Scenes.Levels.Views.Bosses;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.Factories.Creators
{
    public class SpaceWinnerCreator : SpaceWinnerCreatorBase<SpaceWinnerView>
    {
        public override GameObject Create(GameObjectCreatorParams param)
        {
            var winnerViewConfigOptions = param.Param as SpaceWinnerViewConfigOptions;
            
            var spacecraft = winnerViewConfigOptions.Spacecraft as SpaceWinner;
            
            var go = new GameObject("SpaceWinner");

            go.AddParent(param.Parent);

            go.transform.position = new Vector3(10f, 10f);

            var winner = go.AddComponent<SpaceWinnerView>();
            winner.Spacecraft = winnerViewConfigOptions.Spacecraft;
            winnerViewConfigOptions.WinnerView = winner;
            winner.SpaceWinner = spacecraft;
            
            foreach (var worm in spacecraft.Worms)
            {
                CreateWorm(worm, param, winner);
            }

            return go;
        }

        /// <summary>
        /// Parts are created in worm order, and each is attached to the part made just before it.
        /// For parts A, B, C, B attaches to A and C attaches to B. Every part is added to
        /// WinnerParts, and the model part's Name is set to the name of its view object.
        /// </summary>
        private void CreateWorm(SpaceWinnerWorm worm, GameObjectCreatorParams param, SpaceWinnerView view)
        {
            SpaceWinnerPartView headPart = null;
            
            foreach (var part in worm)
            {
                // Keeps the previous part before headPart is replaced, so the new part has
                // something to attach to.
                var tmpHeadPart = headPart;

                headPart = CreateWinnerPart(param, part);
                if (tmpHeadPart != null)
                {
                    headPart.AttachTo(tmpHeadPart);
                }

                view.WinnerParts.Add(headPart);

                part.Name = headPart.name;
            }
        }
    }
}
