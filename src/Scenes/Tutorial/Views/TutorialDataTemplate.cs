/*
 * Tutorial page template that adds nothing to MenuDataTemplate.
 */
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components;

namespace Assets.Scripts.Scenes.Tutorial.Views
{
    public class TutorialDataTemplate : MenuDataTemplate
    {
    }
}
