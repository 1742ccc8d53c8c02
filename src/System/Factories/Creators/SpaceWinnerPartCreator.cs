/*
 * Creates one winner part view from the NewPart of the SpaceWinnerViewConfigOptions in
 * param.Param, using the inherited CreateWinnerPart, and returns that view's GameObject.
 */
using UnityEngine;
using Assets.Scripts.Scenes.Levels.Views.Bosses;
using Assets.Scripts.System.Factories.Configurators.Model;

namespace Assets.Scripts.System.Factories.Creators
{
    public class SpaceWinnerPartCreator : SpaceWinnerCreatorBase<SpaceWinnerPartView>
    {
        public override GameObject Create(GameObjectCreatorParams param)
        {
            var winnerViewConfigOptions = param.Param as SpaceWinnerViewConfigOptions;

            return CreateWinnerPart(param, winnerViewConfigOptions.NewPart).gameObject;
        }
    }
}
