/*
 * Closed generic subclasses of the list and scroll components for keys, languages and options
 * objects. Each gives a concrete type that can be added with AddComponent and passed to generic
 * setup calls.
 */
using Assets.Scripts.IOToolkit.Resources.Data;
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.Scenes.Options.Models;

namespace Assets.Scripts.Scenes.Options.Controls
{
    public class KeysListView : ListView<KeyMapper>
    {
    }

    public class LanguageListView : ListView<Language>
    {
    }

    public class OptionsListView : ListView<object>
    {

    }

    public class KeysListViewScroll : ListViewVerticalScroll<KeyMapper>
    {
    }

    public class LanguageListViewScroll : ListViewVerticalScroll<Language>
    {
    }
}
