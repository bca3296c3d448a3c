/*
 * Assembly-level attribute that records a platform name, with the version defaulting to 1.0.0.
 */
using System;

namespace Landevo.Platform.Objects
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public class AssemblyPlatformAttribute : Attribute
    {
        public string Name;
        public string Version;
        public AssemblyPlatformAttribute(string strName)
        {
            Name = strName;
            // Version is a public field, so a named argument where the attribute is applied can
            // override this default.
            Version = "1.0.0";
        }
    }
}
