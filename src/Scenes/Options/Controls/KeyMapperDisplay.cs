/*
 * Shows one key binding row: the localized action name is set once, and a key display is kept in
 * step with the item's Key changes through a binding.
 */
using Assets.Scripts.IOToolkit.Resources;
using Assets.Scripts.Scenes.Options.Models;
using Assets.Scripts.Scenes.StellarNet.Controls;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Input;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.Options.Controls
{
    public class KeyMapperDisplay : SelectableItem<KeyMapper>
    {
        public Text Action;
        public InputKeyDisplayController Key;

        public override void DoStart()
        {
            Action.text = ResourceManager.GetString(Item.Action);
            // Watches the "Key" property, matching KeyMapper's property name; on each change the
            // display is set from the action parsed as a GameKey.
            Binder.Bind<KeyMapper>(Item, nameof(Key), i => Key.Key = EnumHelpers.Get<GameKey>(i.Action), true);
        }
    }
}
