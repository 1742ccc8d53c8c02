/*
 * Handler answering button-state and axis-value queries by name, plus a parameterless Update for
 * advancing its own state.
 */
namespace Assets.Scripts.IOToolkit.Input.Interfaces.Model
{
    public interface IInputButtonHandler
    {
        bool GetButton(string button);
        bool GetButtonDown(string button);
        bool GetButtonUp(string button);
        float GetAxisValue(string axis);
        float GetAxisRawValue(string axis);
        void Update();
    }
}
