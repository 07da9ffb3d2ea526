/*
 * Makes this sprite follow the mouse. For objects tagged "plates" it lifts the sprite and its
 * first two children above other sprites on press and puts them back as Start recorded them on
 * release. Once the plate is dragged into a fixed world rectangle, it is pinned, shrunk and handed
 * to DoughPressStage.plateIn. Each mouse phase then raises its matching event.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class s2_drag : MonoBehaviour
{
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
    private Vector3 screenPoint;
    private Vector3 offset;
    public Vector3 pos;
    public int sort_ord;
    public int[] child_ord;

    void Start()
    {
        // Kept so a release outside the target can put the item and its children back exactly as
        // they started.
        pos = gameObject.transform.localPosition;
        sort_ord = gameObject.GetComponent<tk2dSprite>().SortingOrder;
        child_ord = new int[gameObject.transform.childCount];
        for (int i = 0; i < child_ord.Length; i++) child_ord[i] = gameObject.transform.GetChild(i).GetComponent<tk2dBaseSprite>().SortingOrder;
    }

    void OnMouseDown()
    {
        // Stores the world-space gap between the object and the pointer, so the drag below keeps
        // the grab point under the pointer instead of snapping the object's center to it.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        if (transform.tag == "plates")
        {
            GameObject.Find("downsound").GetComponent<AudioSource>().Play();
            iTween.Pause(gameObject);
            GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            // The values 60, 61 and 62 keep the held plate above other sprites, with child 0 and
            // then child 1 drawn over it. The object needs at least two children that carry a
            // tk2dSprite.
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
            gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder = 61;
            gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().SortingOrder = 62;
        }



        if (this.ActionDownEvent != null)
        {
            this.ActionDownEvent();
        }
    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0.0f);

        if (transform.tag == "plates")
        {
            // The target area in world coordinates is x in (-1.6, 1.67) and y in (-0.38, 1.61).
            // For example, a plate at (0, 0.5) is accepted and one at (2, 0.5) is not.
            if (gameObject.transform.position.x > -1.6f && gameObject.transform.position.y > -0.38f &&
            gameObject.transform.position.x < 1.67f && gameObject.transform.position.y < 1.61f)
            {
            // With this component gone, later drag and release callbacks stop, so OnMouseUp does
            // not move the plate back and plateIn is reached once.
            Destroy(gameObject.GetComponent<s2_drag>());
            Destroy(gameObject.GetComponent<ScaleBtnEffect>());
            iTween.Stop(gameObject);
            GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            // With int arguments, Range(1, 7) excludes 7, so one of random1 to random6 plays.
            GameObject.Find("random" + UnityEngine.Random.Range(1, 7)).GetComponent<AudioSource>().Play();
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 13;
            gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder = 14;
            gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().SortingOrder = 15;
            gameObject.transform.localPosition = new Vector3(2.03f, 0.61f);
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.6f, "y", 0.6f, "time", 1f, "easetype", iTween.EaseType.linear));
             GameObject.Find("s2").GetComponent<DoughPressStage>().plateIn(gameObject);
            }
        }
        



        if (this.ActionMoveEvent != null)
        {
            this.ActionMoveEvent();
        }

    }

    void OnMouseUp()
    {
        Cursor.visible = true;
        


        if (transform.tag == "plates")
        {
        iTween.Resume(gameObject);
        gameObject.GetComponent<tk2dSprite>().SortingOrder = sort_ord;
        for (int i = 0; i < child_ord.Length; i++) gameObject.transform.GetChild(i).GetComponent<tk2dBaseSprite>().SortingOrder = child_ord[i];
        gameObject.transform.localPosition = pos;
        GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        }

        if (this.ActionUpEvent != null)
        {
            this.ActionUpEvent();
        }
    }
}
