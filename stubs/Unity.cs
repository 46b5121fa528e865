// Stand-in for UnityEngine: Input.GetKey reads the keys that the host holds in Input.held.
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour { }

    public enum KeyCode { None, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z }

    public record struct Color(float r, float g, float b)
    {
        public static Color black => new(0, 0, 0);
        public static Color white => new(1, 1, 1);
    }

    public record struct Vector2(float x, float y);

    public static class Input
    {
        public static HashSet<KeyCode> held = new();
        public static bool GetKey(KeyCode key) => held.Contains(key);
    }

    public static class Debug
    {
        /// <summary>
        /// Writes to standard error, where Unity's LogError writes to its log.
        /// </summary>
        public static void LogError(object message) => System.Console.Error.WriteLine(message);
    }
}
