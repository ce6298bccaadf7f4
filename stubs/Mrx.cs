// Stand-in for the CAD host's API: draws nothing, numbers the objects it makes, prints each call.
using static System.Console;

public struct Point
{
    public double X, Y, Z;

    public Point(double x, double y, double z)
    {
        X = x;
        Y = y;
        Z = z;
    }

    public override string ToString() => $"({X} {Y} {Z})";
}

namespace Mrx.Plugin
{
    public static unsafe class CCreateObject
    {
        static ulong lastId;

        static ulong Create<T>(string call, ref T first, int count) where T : unmanaged
        {
            fixed (T* p = &first)
            {
                for (var i = 0; i < count; i++)
                {
                    call += $" {p[i]}";
                }
            }
            WriteLine($"{call} -> {++lastId}");
            return lastId;
        }

        public static ulong CreatePline(ref Point first, int count, bool closed) => Create($"CreatePline closed={closed}", ref first, count);

        public static ulong LoftSolid(ref ulong first, int count) => Create("LoftSolid", ref first, count);

        public static void ObjectDelete(ulong id) => WriteLine($"ObjectDelete {id}");

        public static void ObjectTransform_Z(ulong id, double angle) => WriteLine($"ObjectTransform_Z {id} {angle}");

        public static void ObjectMove(ulong id, Point from, Point to) => WriteLine($"ObjectMove {id} {from} {to}");
    }

    public static class Tools
    {
        public static void AddXData(ulong id, string key, string value) => WriteLine($"AddXData {id} {key}={value}");

        public static void SetObjectColor(ulong id, byte r, byte g, byte b) => WriteLine($"SetObjectColor {id} {r} {g} {b}");
    }
}
