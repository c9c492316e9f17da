/*
 * Places a crane and its hook from two clamped offsets: currentX from 0 to maxLeftX shifts both
 * sideways, and currentY from 0 to maxDownY lowers only the hook. Down, Up, Left and Right change
 * an offset by speed per second and call Move, which rebuilds the positions from those saved in
 * Start. Update unmutes the audio after a frame with a move and mutes it otherwise.
 */
using UnityEngine;

public class Zuraw : MonoBehaviour
{
    public float maxLeftX = 7f;
    public float maxDownY = 2f;
    public float speed = 1f;
    private Vector2 originalPosition;
    private Vector2 originalUchwytPosition;

    public GameObject uchwyt;

    private bool moved = false;

    public float currentX = 0;
    public float currentY = 0;

    public void Down()
    {
        // A positive currentY lowers the hook, because Move subtracts it from y.
        currentY += speed * Time.deltaTime;
        if (currentY > maxDownY)
        {
            currentY = maxDownY;
        }
        Move();
    }
    public void Up()
    {
        currentY -= speed * Time.deltaTime;
        if (currentY < 0)
        {
            currentY = 0;
        }
        Move();
    }
    public void Right()
    {
        currentX += speed * Time.deltaTime;
        if (currentX > maxLeftX)
        {
            currentX = maxLeftX;
        }
        Move();
    }
    public void Left()
    {
        currentX -= speed * Time.deltaTime;
        if (currentX < 0)
        {
            currentX = 0;
        }
        Move();
    }

    private void Move()
    {
        moved = true;
        Vector3 originalP = originalPosition;
        originalP.x += currentX;
        // The hook follows the crane's x, while its y is the saved start height minus currentY.
        originalUchwytPosition.x = originalP.x;
        originalP.z = transform.position.z;
        transform.position = originalP;
        Vector3 uchwytChange = originalUchwytPosition;
        uchwytChange.y -= currentY;
        uchwytChange.z = uchwyt.transform.position.z;
        uchwyt.transform.position = uchwytChange;
    }
    // Use this for initialization
    void Start()
    {

        originalPosition = transform.position;
        originalUchwytPosition = uchwyt.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        if (moved)
        {
            moved = false;
            AudioSource audio = GetComponent<AudioSource>();
            if (audio.mute)
            {
                audio.mute = false;
            }

        }
        else
        {
            AudioSource audio = GetComponent<AudioSource>();
            audio.mute = true;
        }
    }
}
