using UnityEngine;

/// <summary>
/// The box drag of the truck scene, after s7_drag: a box dragged onto the truck's load bed is
/// loaded; let go elsewhere, it goes back.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class s8_drag : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;
    public Vector3 pos;

    void Start()
    {
        pos = gameObject.transform.localPosition;
    }

    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        GameObject.Find("downsound").GetComponent<AudioSource>().Play();
        iTween.Pause(gameObject);
    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0.0f);

        // The load bed of the parked truck: inside() puts a box at (-0.77, 1.15) from the truck,
        // which stops at (1.99, -0.85), so x 0.22..2.22, y -0.70..1.30, tested on every drag frame.
        if (gameObject.transform.position.x > 0.22f && gameObject.transform.position.y > -0.70f &&
            gameObject.transform.position.x < 2.22f && gameObject.transform.position.y < 1.30f)
        {
            Destroy(gameObject.GetComponent<s8_drag>());
            iTween.Stop(gameObject);
            GameObject.Find("random" + UnityEngine.Random.Range(1, 7)).GetComponent<AudioSource>().Play();
            gameObject.transform.parent = GameObject.Find("truck").transform;
            GameObject.Find("s8").GetComponent<TruckBoxScene>().inside(gameObject);
        }
    }

    void OnMouseUp()
    {
        // Only reached when the box was released off the truck.
        iTween.Resume(gameObject);
        gameObject.transform.localPosition = pos;
    }
}
