/*
 * Instantiates the spacecraft factory health view from a fixed Resources path, through the base
 * Create, at the param's position and rotation.
 */
using UnityEngine;
using Assets.Scripts.Scenes.Levels.Ui;

namespace Assets.Scripts.System.Factories.Creators
{
    public class SpacecraftFactoryHealthViewCreator : UiGameObjectCreatorBase<SpacecraftFactoryHealthView>
    {
        public override GameObject Create(GameObjectCreatorParams param)
        {
            return Create("Ui/Components/SpacecraftFactoryHealth", param);
        }
    }
}
