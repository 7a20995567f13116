/*
 * Slides a physics body back and forth along its own right axis around where it started. It also
 * remembers the last trigger tagged "Color" it entered, and LetsPaint asks that object's
 * ColorScript to paint. The remembered object is not cleared on exit, so painting uses the most
 * recent touch.
 */
using UnityEngine;

public class ArrowScript : MonoBehaviour
{
    public float speed = 2f;
    public float moveRange = 3f;
    public GameObject touchedColor;

    private Vector2 startPosition;
    private Rigidbody2D rb;

    void Start()
    {
        startPosition = transform.position;
        rb = GetComponent<Rigidbody2D>();
    }

    void FixedUpdate()
    {
        // Use PingPong to go back and forth between -moveRange and +moveRange
        float offset = Mathf.PingPong(Time.time * speed, moveRange * 2) - moveRange;
        // With moveRange 3, PingPong returns 0..6, so offset runs from -3 to +3; at time 0 the
        // body sits 3 units behind startPosition.
        Vector2 targetPosition = startPosition + (Vector2)transform.right * offset;

        rb.MovePosition(targetPosition);
    }


    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.CompareTag("Color"))
        {
            touchedColor = coll.gameObject;
            Debug.Log("Touched color: " + touchedColor.name);
        }
    }

    public void LetsPaint()
    {
        if (touchedColor != null)
        {
            Debug.Log("Painting color: " + touchedColor.name);
            touchedColor.GetComponent<ColorScript>()?.PutOutColor();
        }
        else
        {
            Debug.LogWarning("No color touched.");
        }
    }
}
