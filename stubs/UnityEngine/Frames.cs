// Stand-in's own: the host side of the Unity engine stand-in. A host (the example, a test) starts a
// clean scene and runs frames here; Unity's player loop is not rebuilt.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Frames
    {
        public const float fixedStep = 0.02f;
        const float epsilon = 1e-4f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        // Stand-in's own: the objects of the scene, in the order they were made.
        public static IReadOnlyList<GameObject> Objects { get { return objects; } }
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Object> doomed = new List<Object>();
        internal static Scene? requested;
        static float fixedTime, realDelta;
        static int frame;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public float wait;
            public bool realtime;
            public int frame;
            public bool stopsWhenInactive;
        }

        /// <summary>Starts a clean scene: no objects, routines, prefs, input or scene load, time scale 1.</summary>
        public static void Reset()
        {
            Clear();
            requested = null;
            fixedTime = 0;
            Time.timeScale = 1;
            PlayerPrefs.DeleteAll();
            Input.Clear();
            Application.quitCalled = false;
            Application.openedURL = null;
            SceneManager.active = SceneManager.ByIndex(0);
        }

        static void Clear()
        {
            foreach (var go in objects.ToList()) go.DestroyNow();
            routines.Clear();
            doomed.Clear();
        }

        /// <summary>Runs frames of dt seconds for the given number of seconds.</summary>
        public static void Run(float seconds, float dt = fixedStep)
        {
            for (int i = Mathf.RoundToInt(seconds / dt); i > 0; i--) Step(dt);
        }

        /// <summary>One frame: Start where due, FixedUpdate steps, Update, coroutines and Invokes,
        /// destroys, then a requested scene load.</summary>
        public static void Step(float dt = fixedStep)
        {
            frame++;
            realDelta = dt;
            Time.deltaTime = dt * Time.timeScale;
            foreach (var b in Live().Where(b => !b.started))
            {
                b.started = true;
                b.Call("Start", null);
            }
            // Unity caps the fixed steps in one frame by its maximum allowed timestep, but here
            // every fixed step owed is run, so a single Step of dt 1 at time scale 1 runs 50
            // FixedUpdate and physics steps.
            for (fixedTime += Time.deltaTime; fixedTime >= fixedStep - epsilon; fixedTime -= fixedStep)
            {
                float frameDelta = Time.deltaTime;
                Time.deltaTime = fixedStep;
                foreach (var b in Live().Where(b => b.started)) b.Call("FixedUpdate", null);
                foreach (var body in objects.ToList().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Rigidbody>()))
                    body.Step(fixedStep);
                Time.deltaTime = frameDelta;
            }
            foreach (var b in Live().Where(b => b.started)) b.Call("Update", null);
            foreach (var r in routines.ToList()) Resume(r);
            foreach (var o in doomed.ToList())
            {
                if (o is GameObject go) go.DestroyNow();
                else if (o is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
            }
            doomed.Clear();
            if (requested.HasValue)
            {
                // A load here only destroys every object and switches the active scene, so no
                // object of the new scene is built and none is kept across the load, whereas Unity
                // builds the loaded scene's contents.
                Clear();
                SceneManager.active = requested.Value;
                requested = null;
            }
            Input.EndFrame();
        }

        static IEnumerable<MonoBehaviour> Live()
        {
            foreach (var go in objects.ToList())
                foreach (var b in go.components.OfType<MonoBehaviour>().ToList())
                    if (b.enabled && !b.destroyed && go.activeInHierarchy) yield return b;
        }

        static void Resume(Routine r)
        {
            if (r.frame == frame) return;
            if (r.owner != null && (r.owner.destroyed || r.stopsWhenInactive && !r.owner.gameObject.activeInHierarchy))
            {
                routines.Remove(r);
                return;
            }
            r.wait -= r.realtime ? realDelta : Time.deltaTime;
            if (r.wait > epsilon) return;
            r.frame = frame;
            if (!Advance(r)) routines.Remove(r);
        }

        static bool Advance(Routine r)
        {
            try
            {
                if (!r.steps.MoveNext()) return false;
            }
            catch (System.Exception e)
            {
                Debug.Log(e);
                return false;
            }
            r.realtime = r.steps.Current is WaitForSecondsRealtime;
            r.wait = r.steps.Current is WaitForSeconds w ? w.seconds : r.steps.Current is WaitForSecondsRealtime u ? u.seconds : 0f;
            return true;
        }

        /// <summary>A coroutine runs to its first yield at once; an Invoke goes on while its object is inactive.</summary>
        internal static Coroutine Start(MonoBehaviour owner, IEnumerator steps, bool stopsWhenInactive)
        {
            var r = new Routine { owner = owner, steps = steps, frame = frame, stopsWhenInactive = stopsWhenInactive };
            if (Advance(r)) routines.Add(r);
            return new Coroutine();
        }

        internal static void Destroy(Object obj, float t)
        {
            if (t <= 0f) doomed.Add(obj);
            else Start(null, DestroyLater(obj, t), false);
        }

        static IEnumerator DestroyLater(Object obj, float t)
        {
            yield return new WaitForSeconds(t);
            doomed.Add(obj);
        }
    }
}
