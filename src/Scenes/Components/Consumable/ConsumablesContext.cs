/*
 * MainDataContext subclass that only passes false to its base constructor.
 */
using Assets.Scripts.Scenes.Components.MainData;

namespace Assets.Scripts.Scenes.Components.Consumable
{
    public class ConsumablesContext : MainDataContext
    {
        public ConsumablesContext() : base(false)
        {
        }
    }

}
