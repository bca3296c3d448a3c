/*
 * Keeps object type names shared by code in this assembly.
 */
using System;
using System.Collections.Generic;
using Landevo.Utils;

namespace Landevo.Platform.Objects
{
    class Constants
    {
        /// <summary>
        /// The comparer ignores case, so Validate can look up an upper-cased type name and still
        /// match "ObjectDef" and the others.
        /// </summary>
        public static readonly HashSet<string> CustomNameObjectsSet = new HashSet<string>(new[] { "ObjectDef", "FieldDef", "Validation", "Constraint" }, StringComparer.InvariantCultureIgnoreCase);
    }
}
