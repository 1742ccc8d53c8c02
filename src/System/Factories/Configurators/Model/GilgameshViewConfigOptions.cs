/*
 * Enemy spacecraft options plus the Gilgamesh boss model that the view is wired to.
 */
using Assets.Scripts.System.Models.Bosses;

namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class GilgameshViewConfigOptions : EnemySpacecraftViewConfigOptions
    {
        public Gilgamesh Gilgamesh { get; set; }
    }
}
