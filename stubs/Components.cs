// Stand-in for Unity's built-in components and assets that the game's scripts use. They hold
// state only: no physics, rendering, animation or sound is run.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component { }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
    }

    public class Renderer : Component
    {
        public Material[] sharedMaterials { get; set; } = new Material[0];

        // The first of sharedMaterials.
        public Material sharedMaterial => sharedMaterials.Length > 0 ? sharedMaterials[0] : null;
    }

    public class SpriteRenderer : Renderer
    {
        public Vector2 size { get; set; }
    }

    public class Texture : Object { }

    public class Material : Object
    {
        public Texture mainTexture { get; set; }
        public int renderQueue { get; set; }
    }

    public class AudioClip : Object { }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly Dictionary<int, float> layerWeights = new Dictionary<int, float>();

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.GetValueOrDefault(name);
        public void SetLayerWeight(int layerIndex, float weight) => layerWeights[layerIndex] = weight;
        public float GetLayerWeight(int layerIndex) => layerWeights.GetValueOrDefault(layerIndex);
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// Play marks the source playing even with no clip assigned; in Unity a source without a
        /// clip does not start, so isPlaying stays false.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }
}
