/*
 * Scrolls the material's main texture sideways at speed cycles per second and puts the saved
 * offset back when the component is disabled. Start also raises two named particle systems to
 * sorting order 50 and plays them.
 */
using UnityEngine;

public class bgScrollling : MonoBehaviour
{
    public float speed;

    Vector2 savedOffset;

    void Start()
    {
        // sharedMaterial is shared by every renderer that uses it, so its starting offset is saved
        // here and restored in OnDisable.
        savedOffset = GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex");

        GameObject.Find("collision").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
        GameObject.Find("collision").GetComponent<ParticleSystem>().Play();
        GameObject.Find("partical1").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
        GameObject.Find("partical1").GetComponent<ParticleSystem>().Play();
    }
    void Update()
    {

        // Wraps the offset into the range 0 to 1. For example, speed 0.25 at time 5 gives 1.25,
        // which wraps to 0.25.
        float x = Mathf.Repeat(Time.time * speed, 1);
        Debug.Log("X1 :" + x);

        Vector2 offset = new Vector2(x, 0);
        GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", offset);
    }

    void OnDisable()
    {

        GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", savedOffset);
    }

}
