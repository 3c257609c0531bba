// Stand-in for the Unity engine's built-in components (physics, animation, audio, cameras): a plain
// stand-in that runs the game's scripts, not the engine. It detects no collisions and renders nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
        FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public float mass = 1f;
        public bool isKinematic;
        public RigidbodyConstraints constraints;
        Vector3 force, torque;

        public void AddForce(Vector3 f) { force += f; }
        public void AddForceAtPosition(Vector3 f, Vector3 position)
        {
            force += f;
            torque += Vector3.Cross(position - transform.position, f);
        }

        /// <summary>Turns the forces added since the last step into velocity, their torque into
        /// angular velocity (no inertia tensor: divided by the mass), and moves the body.</summary>
        internal void Step(float dt)
        {
            velocity += force / mass * dt;
            angularVelocity += torque / mass * dt;
            force = torque = Vector3.zero;
            if (!isKinematic) transform.position += velocity * dt;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }

    public class Collision
    {
        public GameObject gameObject;
        // Stand-in's own: the host delivers a collision with the other object.
        public Collision(GameObject other) { gameObject = other; }
    }

    public class Animator : Behaviour
    {
        // Copied on write, so a clone made by Instantiate keeps parameters of its own.
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { (bools = new Dictionary<string, bool>(bools))[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
    }

    public class Animation : Behaviour
    {
        string playing;
        public bool Play(string clip)
        {
            playing = clip;
            return true;
        }
        public bool IsPlaying(string clip) { return playing == clip; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public bool isPlaying { get; private set; }
        public void PlayOneShot(AudioClip clip) { isPlaying = clip != null; }
    }

    public class Camera : Behaviour { }

    public class Canvas : Behaviour { }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
    public class Text : EventSystems.UIBehaviour
    {
        public string text = "";
    }

    public class Image : EventSystems.UIBehaviour
    {
        public Color color = new Color(1, 1, 1);
    }

    public class Button : EventSystems.UIBehaviour { }

    public class Slider : EventSystems.UIBehaviour
    {
        public float minValue = 0f;
        public float maxValue = 1f;
        float current;
        /// <summary>Kept within minValue..maxValue.</summary>
        public float value
        {
            get { return current; }
            set { current = Math.Max(minValue, Math.Min(maxValue, value)); }
        }
    }
}
