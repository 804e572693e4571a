// Stand-in for the game's scripting API (namespaces GTA and GTA.Native): a world kept in memory.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GTA
{
    public enum Bone { Head, Neck }

    public enum PedComponent { Head, Hair, Teeth }

    public struct Vector3
    {
        public float X, Y, Z;

        public Vector3(float x, float y, float z) { X = x; Y = y; Z = z; }

        public override string ToString() => $"({X}, {Y}, {Z})";
    }

    public class Script
    {
        private readonly Dictionary<Keys, Action> boundKeys = new Dictionary<Keys, Action>();

        public Player Player { get; } = new Player();

        protected void BindKey(Keys key, Action method) => boundKeys[key] = method;

        // The host calls it when a key is pressed.
        public void PressKey(Keys key)
        {
            if (boundKeys.TryGetValue(key, out Action method)) method();
        }
    }

    public class Player
    {
        public Ped Character { get; } = new Ped();
        public HashSet<PedComponent> HiddenComponents { get; } = new HashSet<PedComponent>();

        public void TeleportTo(Vector3 position) => Character.Position = position;

        public void SetComponentVisibility(PedComponent component, bool visible)
        {
            if (visible) HiddenComponents.Remove(component);
            else HiddenComponents.Add(component);
        }
    }

    public class Ped
    {
        public Vector3 Position { get; set; }
    }

    public static class World
    {
        public static List<Object> Objects { get; } = new List<Object>();

        public static Object CreateObject(int model, Vector3 position)
        {
            // The position argument is ignored in this stub, unlike the game, which spawns the
            // object at that position.
            var created = new Object { Model = model };
            Objects.Add(created);
            return created;
        }
    }

    public class Object
    {
        public int Model;
        public Vector3 Offset, Rotation;
        public Ped AttachedTo;
        public Bone? Bone;

        public void AttachToPed(Ped ped, Bone bone, Vector3 offset, Vector3 rotation)
        {
            AttachedTo = ped; Bone = bone; Offset = offset; Rotation = rotation;
        }

        public void Detach()
        {
            if (!World.Objects.Contains(this)) throw new InvalidOperationException("The object no longer exists.");
            AttachedTo = null; Bone = null; Offset = Rotation = default(Vector3);
        }

        public void Delete() => World.Objects.Remove(this);

        /// <summary>
        /// Empty in this stub, whereas the game hands the object back to the engine so it can be
        /// cleaned up.
        /// </summary>
        public void NoLongerNeeded() { }
    }
}

namespace GTA.Native { }
