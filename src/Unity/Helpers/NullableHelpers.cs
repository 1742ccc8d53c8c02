using System;

namespace Assets.Scripts.Unity.Helpers
{
    public static class NullableHelpers
    {
        /// <summary>
        /// Applies f to the value when there is one; null stays null.
        /// </summary>
        public static R? IfNotNullGet<T, R>(this T? value, Func<T, R> f) where T : struct where R : struct
        {
            return value.HasValue ? f(value.Value) : (R?)null;
        }
    }
}
