// A stand-in of the game engine: the components the scripts and the scenes use, with no rendering
// and no sound output; each keeps only the state that a script or the host reads.
using System.Linq;

namespace UnityEngine
{
    public class Material : Object
    {
        public Color color;
    }

    public class MeshRenderer : Component
    {
        public Material material;
    }

    public class Light : Behaviour { }

    public class AudioReverbZone : Behaviour { }

    public class Canvas : Behaviour { }

    public class Animation : Behaviour
    {
        public bool isPlaying;

        public void Play() { isPlaying = true; }
    }

    /// <summary>The samples are silent: the stand-in has no sound.</summary>
    public class AudioClip : Object
    {
        public int samples;
        public int frequency;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool playOnAwake;
        public bool isPlaying;

        /// <summary>Plays until stopped or disabled; with no clip there is nothing to play.</summary>
        public void Play() { isPlaying = clip != null; }

        public void Stop() { isPlaying = false; }

        internal override void OnEnabledChanged()
        {
            if (!enabled) Stop();
            else if (playOnAwake) Play();
        }
    }

    /// <summary>Orthographic, looking along +z, one world unit to a screen unit from its position.</summary>
    public class Camera : Behaviour
    {
        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 at = transform.position;
            return new Ray(new Vector3(at.x + position.x, at.y + position.y, at.z), new Vector3(0, 0, 1));
        }
    }

    public class BoxCollider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public static class Physics
    {
        /// <summary>Hits the nearest box ahead of the ray whose x and y span hold the ray's origin.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default;
            BoxCollider nearest = Host.scene.Select(o => o.GetComponent<BoxCollider>())
                .Where(box => box != null && Holds(box, ray.origin))
                .OrderBy(box => box.transform.position.z - box.size.z / 2)
                .FirstOrDefault();
            if (nearest == null) return false;
            hitInfo.transform = nearest.transform;
            return true;
        }

        static bool Holds(BoxCollider box, Vector3 point)
        {
            Vector3 centre = box.transform.position;
            return System.Math.Abs(point.x - centre.x) <= box.size.x / 2
                && System.Math.Abs(point.y - centre.y) <= box.size.y / 2
                && centre.z + box.size.z / 2 >= point.z;
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : Behaviour { }

    public class Image : Behaviour { }
}
