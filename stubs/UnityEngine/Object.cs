// A plain stand-in for the Unity engine, which is not on these machines and is not rebuilt. Written
// from the calls that the scripts under src/ make: objects and their components in one scene, and a
// player loop that runs their messages and coroutines frame by frame. No rendering, physics or sound.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.AI;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // The scripts copy GameObjects. The original may be a hidden object standing for a prefab
            // asset, so the copy is shown.
            GameObject source = (GameObject)(Object)original;
            GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag, layer = source.layer };
            foreach (Component c in source.components.Skip(1))
                copy.Add((Component)c.MemberwiseClone());
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return (T)(Object)copy;
        }

        public static void Destroy(Object obj, float t)
        {
            PlayerLoop.destroys.Add(((GameObject)obj, PlayerLoop.time + t));
        }

        // Host: every GameObject, or every component, of type T, shown or hidden.
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return GameObject.all.SelectMany(g => g.components.Prepend<Object>(g)).OfType<T>().ToArray();
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> all = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        internal bool removed;
        public string tag = "Untagged";
        public int layer;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get { return (Transform)components[0]; } }

        public GameObject(string name)
        {
            this.name = name;
            Add(new Transform());
            all.Add(this);
        }

        internal Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        internal void Remove()
        {
            removed = true;
            all.Remove(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)Add(new T());
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return all.FirstOrDefault(g => g.activeSelf && g.tag == tag);
        }

        // Host: finds the object by name, shown or hidden.
        public static GameObject Find(string name)
        {
            return all.FirstOrDefault(g => g.name == name);
        }

        // Host: what a button's OnClick, the physics and the editor do. The editor draws each
        // object's gizmos from the world's frame.
        public void SendMessage(string methodName, object value = null)
        {
            Gizmos.matrix = default;
            foreach (Component c in components.ToList())
                c.Call(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal object Call(string methodName, object value = null)
        {
            MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            object[] args = m == null || m.GetParameters().Length == 0 ? null : new[] { value };
            return m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            PlayerLoop.Step(this, routine);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;

        public Matrix4x4 localToWorldMatrix
        {
            get { return new Matrix4x4 { position = position, rotation = rotation }; }
        }

        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            float pitch = -MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z));
            rotation = Quaternion.Euler(new Vector3(pitch, MathF.Atan2(d.x, d.z), 0) * (180 / MathF.PI));
        }
    }

    // Host: one call runs one frame of the given length.
    public static class PlayerLoop
    {
        internal static double time;
        static int frame;
        static List<(MonoBehaviour owner, IEnumerator routine, double wake, int frame)> waiting = new List<(MonoBehaviour, IEnumerator, double, int)>();
        internal static List<(GameObject target, double when)> destroys = new List<(GameObject, double)>();

        // Runs a coroutine up to its next yield, and has it wait there.
        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                waiting.Add((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), frame));
        }

        // The enabled components of the objects shown, checked again as each is reached, since a
        // script may hide, destroy or load away the rest.
        static IEnumerable<T> Live<T>() where T : Behaviour
        {
            return Object.FindObjectsOfType<T>().Where(b => b.enabled && b.gameObject.activeSelf && !b.gameObject.removed);
        }

        public static void Frame(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            foreach (MonoBehaviour b in Live<MonoBehaviour>().Where(b => !b.started))
            {
                b.started = true;
                if (b.Call("Start") is IEnumerator routine)
                    b.StartCoroutine(routine);
            }
            foreach (string message in new[] { "FixedUpdate", "Update", "LateUpdate" })
                foreach (MonoBehaviour b in Live<MonoBehaviour>())
                    b.Call(message);
            foreach (NavMeshAgent agent in Live<NavMeshAgent>())
                agent.Move(Time.deltaTime);
            foreach (AudioSource source in Live<AudioSource>().Where(a => a.isPlaying))
                source.time += seconds;
            foreach (var w in waiting.Where(w => w.frame < frame && time >= w.wake - 1e-4).ToList())
            {
                waiting.Remove(w);
                if (!w.owner.gameObject.removed)
                    Step(w.owner, w.routine);
            }
            foreach (var d in destroys.Where(d => time >= d.when - 1e-4).ToList())
            {
                destroys.Remove(d);
                d.target.Remove();
            }
            Input.released = null;
        }
    }
}
