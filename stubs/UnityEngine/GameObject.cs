// Stand-in for the Unity engine's object model (Unity is not rebuilt): objects, components,
// behaviours and coroutines, with only what the scripts in src/ and the host need.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    public class Object {
        public string name;
    }

    public class GameObject : Object {
        // The objects of the loaded scene, in the order they were made.
        public static readonly List<GameObject> all = new List<GameObject>();
        public readonly List<Component> components = new List<Component>();
        public bool activeSelf = true;

        public GameObject(string name) {
            this.name = name;
            all.Add(this);
        }

        public GameObject gameObject {
            get { return this; }
        }

        public static GameObject Find(string name) {
            return all.Find(o => o.activeSelf && o.name == name);
        }

        public T AddComponent<T>() where T : Component, new() {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>() {
            return components.OfType<T>().ToArray();
        }

        public void SetActive(bool value) {
            activeSelf = value;
        }
    }

    public class Component : Object {
        public GameObject gameObject;

        public T GetComponent<T>() {
            return gameObject.GetComponent<T>();
        }

        public T[] GetComponents<T>() {
            return gameObject.GetComponents<T>();
        }
    }

    public class Behaviour : Component {
    }

    public class MonoBehaviour : Behaviour {
        class Routine {
            public IEnumerator body;
            public int frame;
            public float wakeAt;
        }

        static readonly List<Routine> routines = new List<Routine>();

        // Runs the routine at once up to its first yield.
        public void StartCoroutine(IEnumerator routine) {
            Step(routine);
        }

        static void Step(IEnumerator body) {
            if (body.MoveNext()) {
                WaitForSeconds wait = body.Current as WaitForSeconds;
                routines.Add(new Routine { body = body, frame = Time.frameCount, wakeAt = Time.time + (wait == null ? 0 : wait.seconds) });
            }
        }

        // Resumes, once a frame, each routine whose wait has passed in an earlier frame.
        public static void ResumeCoroutines() {
            foreach (Routine routine in routines.ToArray()) {
                if (routine.frame < Time.frameCount && Time.time + 0.0001f >= routine.wakeAt) {
                    routines.Remove(routine);
                    Step(routine.body);
                }
            }
        }

        public static void StopAllRoutines() {
            routines.Clear();
        }
    }

    public class WaitForSeconds {
        public readonly float seconds;

        public WaitForSeconds(float seconds) {
            this.seconds = seconds;
        }
    }
}
