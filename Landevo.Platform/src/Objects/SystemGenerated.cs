/*
 * Marker attribute with no members, allowed several times on a property.
 */
using System;

namespace Landevo.Platform.Objects
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    class SystemGenerated : Attribute
    {

    }
}
