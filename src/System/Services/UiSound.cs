/*
 * UI feedback sounds: None at zero, then ok, error, selected and start game.
 */
namespace Assets.Scripts.System.Services
{
    public enum UiSound
    {
        None,
        Ok,
        Error,
        Selected,
        StartGame
    }
}
