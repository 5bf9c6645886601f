// Stand-in for the engine (UnityEngine): the components that the scripts, the example and the
// tests use. No engine runs here; nothing is rendered, simulated or sent by these classes.
using System;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Camera : Behaviour
    {
        public float[] layerCullDistances = new float[32];
    }

    public class Collider : Component
    {
    }

    /// <summary>Keeps the playing and emission state; no particle is simulated.</summary>
    public class ParticleSystem : Component
    {
        public bool enableEmission = true;

        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public class Transform : Component
    {
        private Quaternion rotation = Quaternion.identity;

        public Vector3 localPosition;

        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        /// <summary>Normalised when set, as the engine does.</summary>
        public Quaternion localRotation
        {
            get => rotation;
            set
            {
                float length = MathF.Sqrt(value.x * value.x + value.y * value.y + value.z * value.z + value.w * value.w);
                rotation = new Quaternion(value.x / length, value.y / length, value.z / length, value.w / length);
            }
        }

        /// <summary>Turns by these Euler degrees about the object's own axes: z, then x, then y.</summary>
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            const float radians = MathF.PI / 180f;
            var turn = System.Numerics.Quaternion.CreateFromYawPitchRoll(yAngle * radians, xAngle * radians, zAngle * radians);
            var turned = new System.Numerics.Quaternion(rotation.x, rotation.y, rotation.z, rotation.w) * turn;
            localRotation = new Quaternion(turned.X, turned.Y, turned.Z, turned.W);
        }
    }
}
