using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's scene is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Loads scene 0 as the example does, with the mouse below the screen so that the player holds
    /// still, and keeps what Debug.Log writes.
    /// </summary>
    static class Game
    {
        public static StringWriter log;

        public static void Start(float deltaTime = 1f / 60)
        {
            Time.deltaTime = deltaTime;
            Input.mousePosition = new Vector3(0, -1, 0);
            Input.leftButton = false;
            Console.SetOut(log = new StringWriter());
            SceneManager.scenes = new Action[] { Program.BuildScene0 };
            SceneManager.LoadScene(0);
        }

        public static void Frames(int count)
        {
            for (; count > 0; count--) Engine.Frame();
        }

        public static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

        /// <summary>
        /// The state that a Player or an Enemy holds.
        /// </summary>
        public static object State(object ship) =>
            ship.GetType().GetField("estado", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ship);
    }
}
