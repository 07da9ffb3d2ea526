/*
 * Scrolls its material's main texture sideways over time and starts two named particle effects at
 * startup. It restores the texture offset when disabled.
 */
using UnityEngine;

public class bgScrollling : MonoBehaviour
{
    public float speed;
    private Vector2 savedOffset;

    void Start()
    {
        savedOffset = GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex");

        GameObject.Find("collision").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
        GameObject.Find("collision").GetComponent<ParticleSystem>().Play();
        GameObject.Find("partical1").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
        GameObject.Find("partical1").GetComponent<ParticleSystem>().Play();
    }

    void Update()
    {
        // Mathf.Repeat wraps the offset into the range 0 to 1: with speed 0.25 at time 5 seconds,
        // 1.25 becomes 0.25.
        float offsetX = Mathf.Repeat(Time.time * speed, 1);
        Debug.Log("X1 :" + offsetX);
        Vector2 offset = new Vector2(offsetX, 0);
        GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", offset);
    }

    void OnDisable()
    {
        // sharedMaterial is the asset used by every renderer that shares it, so the saved offset
        // is put back here.
        GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", savedOffset);
    }
}
