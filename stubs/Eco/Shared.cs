// A stand-in for the Eco game server (Eco.Shared): only the members that the mod calls, doing plain work. See README.md.
namespace Eco.Shared.Serialization
{
    using System;

    public class SerializedAttribute : Attribute
    {
    }

    public class BSONObject
    {
    }
}

namespace Eco.Shared.Localization
{
    public struct LocString
    {
        private readonly string text;

        public LocString(string text)
        {
            this.text = text;
        }

        public override string ToString()
        {
            return text ?? string.Empty;
        }
    }

    public static class Localizer
    {
        public static LocString DoStr(string text)
        {
            return new LocString(text);
        }
    }
}

namespace Eco.Shared.Math
{
    using System;

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public Vector2 XZ { get { return new Vector2(x, z); } }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        /// <summary> A turn of the given degrees about the vertical (Y) axis. </summary>
        public static Quaternion FromYaw(float degrees)
        {
            float half = degrees * MathF.PI / 360f;
            return new Quaternion { y = MathF.Sin(half), w = MathF.Cos(half) };
        }

        /// <summary> The X axis turned by this rotation. </summary>
        public Vector3 Right
        {
            get { return new Vector3(1f - 2f * (y * y + z * z), 2f * (x * y + w * z), 2f * (x * z - w * y)); }
        }
    }
}

namespace Eco.Shared.Networking
{
    using System.Collections.Generic;
    using System.Linq;
    using Eco.Shared.Math;

    public interface INetObject
    {
        Vector3 Position { get; }
    }

    public interface INetObjectViewer
    {
    }

    /// <summary> The objects that the server has in its world, in the order they came. </summary>
    public static class NetObjectManager
    {
        private static readonly List<INetObject> objects = new List<INetObject>();

        public static void Add(INetObject obj)
        {
            lock (objects)
            {
                objects.Add(obj);
            }
        }

        public static void Remove(INetObject obj)
        {
            lock (objects)
            {
                objects.Remove(obj);
            }
        }

        /// <summary> The objects within that distance of the position in the X-Z plane. </summary>
        public static IEnumerable<INetObject> GetObjectsWithin(Vector2 position, int distance)
        {
            lock (objects)
            {
                return objects.Where(obj =>
                {
                    float dx = obj.Position.x - position.x;
                    float dz = obj.Position.z - position.y;
                    return dx * dx + dz * dz <= distance * distance;
                }).ToList();
            }
        }
    }
}
