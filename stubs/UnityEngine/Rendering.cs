// Stand-in for Unity's engine: renderers, TextMesh, Material and Sprite (nothing is drawn; state is kept).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
        public string sortingLayerName = "Default";
        public Material sharedMaterial;
        [NonSerialized] Material instanceMaterial;
        [NonSerialized] internal int visState; // 0 not yet checked, 1 visible, 2 not visible

        /// <summary>This renderer's own copy of its shared material, made on first use.</summary>
        public Material material
        {
            get
            {
                if (instanceMaterial == null)
                    instanceMaterial = sharedMaterial != null ? new Material(sharedMaterial) : new Material();
                return instanceMaterial;
            }
            set => instanceMaterial = value;
        }

        /// <summary>Whether its position was inside the main camera's view at the last check.</summary>
        public bool isVisible => visState == 1;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX;
        public bool flipY;
    }

    public class MeshRenderer : Renderer { }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
        public int fontSize;
    }

    public class Material : Object
    {
        public Color color = Color.white;
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public Material() { }

        public Material(Material source)
        {
            name = source.name;
            color = source.color;
            foreach (var kv in source.offsets) offsets[kv.Key] = kv.Value;
        }

        public Vector2 mainTextureOffset
        {
            get => GetTextureOffset("_MainTex");
            set => SetTextureOffset("_MainTex", value);
        }

        public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;

        public Vector2 GetTextureOffset(string name) => offsets.TryGetValue(name, out Vector2 v) ? v : Vector2.zero;

        public void SetColor(string name, Color value)
        {
            if (name == "_Color") color = value;
        }

        public Color GetColor(string name) => color;
    }

    /// <summary>Art; here only a named blank placeholder.</summary>
    public class Sprite : Object
    {
        public Sprite() { }
        public Sprite(string name) { this.name = name; }
    }
}
