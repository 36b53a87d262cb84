using UnityEngine;

public class UVscroll : MonoBehaviour
{
    public float scrollSpeed = 0.5f;
    public Renderer rend;
    int j;
    // Start is called before the first frame update
    void Start()
    {
        rend = GetComponent<Renderer>();
    }

    // Update is called once per frame
    void Update()
    {
        // The offset grows with time since start. For example, after 4 s at speed 0.5 the offset
        // is 2, which is two whole texture widths.
        float offset = Time.time * scrollSpeed;
        rend.material.SetTextureOffset("_MainTex", new Vector2(offset, 0));
        rend.material.SetTextureOffset("_BumpMap", new Vector2(offset, 0));
        
    }
}
