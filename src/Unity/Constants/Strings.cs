namespace Assets.Scripts.Unity.Constants
{
    public static class Strings
    {
        public static class UI
        {
            /// <summary>
            /// Resource keys of the property names, looked up by the string resource setters.
            /// </summary>
            public static class Properties
            {
                public const string Health = "health";
                public const string Speed = "speed";
            }
        }
    }
}
