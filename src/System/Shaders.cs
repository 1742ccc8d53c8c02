/*
 * Shader name strings; every FX name shares the FX/ prefix, joined at compile time from the
 * private Header constant.
 */
namespace Assets.Scripts.System
{
    public static class Shaders
    {
        public static class FX
        {
            private const string Header = "FX/";

            public const string BlackHoleShader = Header + "Black Hole Shader";
            public const string DirectionalShield = Header + "Directional Shield";
        }
    }
}
