// Stand-in for Unity's engine: renderers, TextMesh, Material and Sprite (nothing is drawn; state is kept).
using System;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
        public string sortingLayerName = "Default";
        [NonSerialized] Material instanceMaterial;
        [NonSerialized] internal int visState; // 0 not yet checked, 1 visible, 2 not visible

        /// <summary>This renderer's own material, made on first use.</summary>
        public Material material
        {
            get
            {
                if (instanceMaterial == null)
                    instanceMaterial = new Material();
                return instanceMaterial;
            }
            set => instanceMaterial = value;
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class MeshRenderer : Renderer { }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class Material : Object
    {
        public Color color = Color.white;

        /// <summary>Nothing is drawn here, so the offset is not kept.</summary>
        public void SetTextureOffset(string name, Vector2 value) { }
    }

    /// <summary>Art; here only a named blank placeholder.</summary>
    public class Sprite : Object { }
}
