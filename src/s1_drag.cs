/*
 * Drags an ingredient with the mouse and drops it into the mixing area once it enters a fixed
 * rectangle. Start saves the item's local position and the sorting orders of the item and its
 * children. Pressing raises those orders so the item draws on top, shows the arrw sprite and
 * pauses the item's tweens. Entering the rectangle snaps the item into place, sets lower resting
 * orders, removes this component and hands the item to the MixingStage on s1. Releasing anywhere
 * else restores the saved position and orders.
 */
using UnityEngine;
using System;
[RequireComponent (typeof(BoxCollider))]
public class s1_drag : MonoBehaviour
{
    #region Events
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
    #endregion

    private Vector3 screenPoint;
    private Vector3 offset;

    public Vector3 pos;
    public int sort_ord;
    public int[] child_ord;

    /// <summary>
    /// Every child must carry a tk2dBaseSprite, since its order is read here and written back on
    /// release.
    /// </summary>
    void Start()
    {
        // The start position and orders are recorded so OnMouseUp can put the item and its
        // children back unchanged.
        pos = gameObject.transform.localPosition;
        sort_ord = gameObject.GetComponent<tk2dSprite>().SortingOrder;
        child_ord = new int[gameObject.transform.childCount];
        for (int i = 0; i < child_ord.Length; i++) child_ord[i] = gameObject.transform.GetChild(i).GetComponent<tk2dBaseSprite>().SortingOrder;
    }

    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
       
         GameObject.Find("downsound").GetComponent<AudioSource>().Play();
        if (gameObject.transform.tag == "items")
        {
           
            // Pausing keeps any running tween on the item from fighting the drag; OnMouseUp
            // resumes it.
            iTween.Pause(gameObject);
            // Each itemCheck value expects a different child layout: 1 raises four children, 2
            // none, 3 two, and 4 a single tiled child. The item needs at least as many children as
            // its layout names.
            if (GameManager.Instance.itemCheck == 1)
            {
                GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);

                gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
                gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder = 62;
                gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().SortingOrder = 61;
                gameObject.transform.GetChild(2).GetComponent<tk2dSprite>().SortingOrder = 61;
                gameObject.transform.GetChild(3).GetComponent<tk2dSprite>().SortingOrder = 61;
            }
            if (GameManager.Instance.itemCheck == 2)
            {
                GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);

                gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
            }
            if (GameManager.Instance.itemCheck == 3)
            {
                GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);

                gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
                gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder = 62;
                gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().SortingOrder = 61;
            }

            if (GameManager.Instance.itemCheck == 4)
            {
                GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);

                gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
                gameObject.transform.GetChild(0).GetComponent<tk2dTiledSprite>().SortingOrder = 61;
            }
        }
        if (ActionDownEvent != null) ActionDownEvent();
    }

    void OnMouseDrag()
    {
        Vector3 curPos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curPos) + offset;

        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);

        // The drop rectangle is world x between -1.6 and 1.67 and y between -0.38 and 1.61, all
        // bounds exclusive. A drag to (0, 0.5) drops the item, while (0, -0.5) does not.
        if (gameObject.transform.tag == "items")
        {
            if (gameObject.transform.position.x > -1.6f)
            {
                if (gameObject.transform.position.y > -0.38f)
                {
                    if (gameObject.transform.position.x < (1.67f))
                    {
                        if (gameObject.transform.position.y < (1.61f))
                        {
                            // Once this component is removed, later mouse messages on the item,
                            // including the release that ends this drag, no longer reach this
                            // script, so OnMouseUp does not pull the item back. Destroy takes
                            // effect at frame end, so the rest of this block still runs.
                            Destroy(gameObject.GetComponent<s1_drag>());

                            iTween.Stop(gameObject);
                            GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

                            // The item rests at a fixed local position, wherever inside the
                            // rectangle it was dropped.
                            gameObject.transform.localPosition = new Vector3(-1.33f, 1.11f);

                            // Random.Range with ints excludes the upper bound, so one of random1
                            // to random6 plays.
                            GameObject.Find("random" + UnityEngine.Random.Range(1, 7)).GetComponent<AudioSource>().Play();

                            // Resting orders mirror the pickup layouts at lower values, 16 to 18
                            // instead of 60 to 62. Layout 4 is the exception and rests at 17 and
                            // 18.
                            if (GameManager.Instance.itemCheck == 1)
                            {
                                gameObject.GetComponent<tk2dSprite>().SortingOrder = 16;
                                gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder = 18;
                                gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().SortingOrder = 17;
                                gameObject.transform.GetChild(2).GetComponent<tk2dSprite>().SortingOrder = 17;
                                gameObject.transform.GetChild(3).GetComponent<tk2dSprite>().SortingOrder = 17;
                            }
                            if (GameManager.Instance.itemCheck == 2)
                            {
                                gameObject.GetComponent<tk2dSprite>().SortingOrder = 16;
                            }
                            if (GameManager.Instance.itemCheck == 3)
                            {
                                gameObject.GetComponent<tk2dSprite>().SortingOrder = 16;
                                gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder = 18;
                                gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().SortingOrder = 17;
                            }

                            if (GameManager.Instance.itemCheck == 4)
                            {
                                gameObject.GetComponent<tk2dSprite>().SortingOrder = 17;
                                gameObject.transform.GetChild(0).GetComponent<tk2dTiledSprite>().SortingOrder = 18;
                            }
                            GameObject.Find("s1").GetComponent<MixingStage>().ingredientsIn(gameObject);
                        }
                    }
                }
            }
        }

        // ActionMoveEvent is raised on every drag frame, including the one that drops the item.
        if (ActionMoveEvent != null) ActionMoveEvent();
    }

    void OnMouseUp()
    {
        Cursor.visible = true;

        if (gameObject.transform.tag == "items")
        {
            iTween.Resume(gameObject);

            // The children get back their orders from before pickup too.
            gameObject.GetComponent<tk2dSprite>().SortingOrder = sort_ord;
            // Orders are restored for every child by index, not only for the children raised on
            // pickup.
            for (int i = 0; i < child_ord.Length; i++) gameObject.transform.GetChild(i).GetComponent<tk2dBaseSprite>().SortingOrder = child_ord[i];
            // pos is a local position, so the item returns to its start relative to its parent
            // even though dragging sets the world position.
            gameObject.transform.localPosition = pos;

            GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }

        if (ActionUpEvent != null) ActionUpEvent();
    }
}
