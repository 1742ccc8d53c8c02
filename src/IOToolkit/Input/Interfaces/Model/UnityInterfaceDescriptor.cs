/*
 * Holds the concrete descriptors, one per supported device kind. Each sets a display name and,
 * where it has them, matching keywords and names, a factory and the controller flag. The two
 * keyboard descriptors share the PrettyName "Keyboard" and differ only in the interface their
 * factory builds. The controller descriptors keep the default IsGameController of true.
 */
namespace Assets.Scripts.IOToolkit.Input.Interfaces.Model
{
	public class UnityInterfaceDescriptor : InputInterfaceDescriptor
    {
	    public UnityInterfaceDescriptor()
	    {
            PrettyName = "Keyboard";
            Factory = () => new UnityInputInterface();
	        IsGameController = false;
	    }
	}

    public class RemappedUnityInterfaceDescriptor : InputInterfaceDescriptor
    {
        public RemappedUnityInterfaceDescriptor()
        {
            PrettyName = "Keyboard";
            Factory = () => new RemappedUnityInterface();
            IsGameController = false;
        }
    }

    public class XboxOneInterfaceDescriptor : InputInterfaceDescriptor
    {
	    public XboxOneInterfaceDescriptor()
	    {
            Keywords = new[] { "xbox one", "xboxone", "one" };
            Names = new[] { "controller (xbox one for windows)", "Xbox One Wired Controller (Wired)" };
	        PrettyName = "XBox One Controller";
	    }

    }
    public class Xbox360InterfaceDescriptor : InputInterfaceDescriptor
    {
        public Xbox360InterfaceDescriptor()
        {
            Keywords = new[] { "xbox 360", "xbox360", "360" };
            Names = new[] { "controller (xbox 360 for windows)" };
            PrettyName = "XBox 360 Controller";
        }

    }
    public class PS4InterfaceDescriptor : InputInterfaceDescriptor
    {
        public PS4InterfaceDescriptor()
        {
            Keywords = new[] { "ps4", "ds4" };
            Names = new[] { "wireless controller" };
            PrettyName = "PS4 Controller";
        }

    }
    public class GenericInterfaceDescriptor : InputInterfaceDescriptor
    {
        public GenericInterfaceDescriptor()
        {
            PrettyName = "Generic Controller";
            // Empty arrays instead of null, so code iterating names or keywords needs no null
            // check.
            var emptyArray = new string[]{};
            Keywords = emptyArray;
            Names = emptyArray;
        }
    }
    
    public class SteamInterfaceDescriptor : InputInterfaceDescriptor
    {
        public SteamInterfaceDescriptor()
        {
            PrettyName = "Steam Controller";
            var emptyArray = new string[] { };
            Keywords = emptyArray;
            Names = emptyArray;
            // Given a no-op interface up front, so the Interface getter returns it without
            // touching Factory.
            Interface = new EmptyControllerInterface();
            // Replaces the empty Names with this device's single identifier.
            Names = new[]{ SteamControllerDescriptorName };
            // Not a game controller, so IsValidKey accepts only keys without "joystick" in them.
            IsGameController = false;
        }

        public const string SteamControllerDescriptorName = "m_steamcontroller";
    }
}
