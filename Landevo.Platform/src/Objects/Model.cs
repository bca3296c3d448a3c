/*
 * An empty serializable JsonObject subclass that adds no members.
 */
using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class Model : JsonObject
    {
    }
}
