/*
 * Holds the target operating system name as a compile-time constant.
 */
using System;

namespace Assets.Scripts.System.PlatformBuild.Os
{
    public class OperatingSystemConstants
    {
        public const string OperatingSystem = "Windows";
    }
}
