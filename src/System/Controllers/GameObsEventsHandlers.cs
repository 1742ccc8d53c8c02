/*
 * Delegate signatures for game events: consumable activation, and notifications about waves,
 * spacecraft and spacecraft views.
 */
using Assets.Scripts.System.Features.Consumables;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Waves;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.IOToolkit.Http.Core;

namespace Assets.Scripts.System.Controllers
{
    public delegate void ConsumableActivated(IConsumable consumable);
    public delegate void WaveEventHandler(Wave wave);
    public delegate void SpacecraftEventHandler(Spacecraft wave);
    public delegate void SpacecraftViewEventHandler(SpacecraftView view);
}
