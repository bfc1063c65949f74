// Plain stand-in for the Unity engine's player loop: the host's part, which the program that
// plays the engine's role calls to run frames on the scene.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        private static double now;

        /// <summary>
        /// Advances the time by step, then calls Start once on each MonoBehaviour not yet started
        /// and Update on each enabled one, as the engine's messages reach them
        /// </summary>
        public static void Frame(float step)
        {
            now += step;
            Time.time = (float)now;
            Time.deltaTime = step;
            MonoBehaviour[] behaviours = Object.FindObjectsOfType<MonoBehaviour>();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                send(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b.enabled))
            {
                send(behaviour, "Update");
            }
        }

        /// <summary>
        /// Empties the scene and sets the time back to 0, for a fresh run
        /// </summary>
        public static void Reset()
        {
            scene.Clear();
            now = 0;
            Time.time = 0;
            Time.deltaTime = 0;
        }

        private static void send(MonoBehaviour behaviour, string message)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(behaviour, null);
        }
    }
}
