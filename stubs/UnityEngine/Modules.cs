// A plain stand-in for the Unity engine's UI, navigation and scene modules, as far as the scripts
// under src/ call them. The agent moves straight to its destination: there is no navigation mesh.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Button : Behaviour
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            event Action listeners;

            public void AddListener(Action call) { listeners += call; }
            // Host: a click.
            public void Invoke() { listeners?.Invoke(); }
        }
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f, acceleration = 8;
        public bool autoBraking = true;
        bool hasPath;
        Vector3 target;

        public Vector3 destination
        {
            get { return target; }
            set { target = value; hasPath = true; }
        }

        public float remainingDistance { get { return hasPath ? Vector3.Distance(transform.position, target) : 0; } }

        internal void Move(float deltaTime)
        {
            float left = remainingDistance;
            if (left > 0)
                transform.position = transform.position + (target - transform.position) * (MathF.Min(speed * deltaTime, left) / left);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;
        // Host: the build's scene list, and where each loaded scene's objects are built.
        public static List<string> scenes = new List<string>();
        public static event Action<Scene> sceneLoaded;

        public static Scene GetActiveScene() { return active; }

        public static void LoadScene(int sceneBuildIndex)
        {
            foreach (GameObject g in GameObject.all.ToList())
                g.Remove();
            active = new Scene { name = scenes[sceneBuildIndex], buildIndex = sceneBuildIndex };
            sceneLoaded?.Invoke(active);
        }
    }
}
