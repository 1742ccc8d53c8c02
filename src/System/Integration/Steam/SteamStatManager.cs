/*
 * A ViewBase subclass that adds no members or behaviour.
 */
using Assets.Scripts.IOToolkit.Views;
using Steamworks;

namespace Assets.Scripts.System.Integration.Steam
{
    public class SteamStatManager : ViewBase
    {
    }
}
