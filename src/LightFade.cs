/*
 * Pulses the sprite's alpha by moving value between minFade and 255 at speed units per second. It
 * turns at each bound and writes value/255 into the material colour every frame.
 */
using UnityEngine;

public class LightFade : MonoBehaviour
{
    private SpriteRenderer spriteRenderer;
    public float value = 255f;
    public float speed = 10f;
    public float minFade = 150f;
    private bool down = true;
    // Use this for initialization
    void Start()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        if (down)
        {
            value -= speed * Time.deltaTime;
            if (value < minFade)
            {
                value = minFade;
                down = false;
            }
        }
        else
        {
            value += speed * Time.deltaTime;
            if (value > 255)
            {
                value = 255;
                down = true;
            }
        }
        Color tmp = spriteRenderer.material.color;
        // With minFade 150 the alpha swings between about 0.59 and 1.
        tmp.a = value / 255;
        spriteRenderer.material.color = tmp;
    }
}
