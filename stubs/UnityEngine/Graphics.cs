// Stand-in for the Unity engine's vectors, colours, sprites, renderers and sound (Unity is not
// rebuilt): nothing is drawn or heard; a sound that plays prints its name.
using System;

namespace UnityEngine {
    public struct Vector3 {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Color {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a) {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public class Sprite : Object {
    }

    public class Material {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class SpriteRenderer : Component {
        public Sprite sprite;
        public Material material = new Material();
    }

    public class AudioSource : Component {
        public bool isPlaying { get; private set; }

        public void Play() {
            isPlaying = true;
            Console.WriteLine("sound: " + name);
        }

        public void Stop() {
            isPlaying = false;
        }
    }
}
