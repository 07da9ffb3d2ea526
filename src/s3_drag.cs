/*
 * Makes this sprite follow the mouse and plays a press sound. For an object named "dough" it lifts
 * the sprite while held and restores the local position and sorting order saved in Start on
 * release. Once the dough is dragged into a fixed world rectangle, it is parented to "machine",
 * locked in place and passed to DoughRollStage.inside. Each mouse phase then raises its matching
 * event.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class s3_drag : MonoBehaviour
{
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
    private Vector3 screenPoint;
    private Vector3 offset;
    public Vector3 pos;
	public int sort_ord;

    void Start()
    {
        pos = gameObject.transform.localPosition;
		sort_ord = gameObject.GetComponent<tk2dSprite>().SortingOrder;

    }

    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y,    screenPoint.z));

        // The sound plays on every press, whatever the object's name.
        GameObject.Find("downsound").GetComponent<AudioSource>().Play();
       

        if (transform.name == "dough"){
        iTween.Pause(gameObject);
        GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
        gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
        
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

       if (transform.name == "dough")
        {
            // The target area in world coordinates is x in (-1.6, 1.67) and y in (-0.38, 1.61).
            if (gameObject.transform.position.x > -1.6f && gameObject.transform.position.y > -0.38f &&
            gameObject.transform.position.x < 1.67f && gameObject.transform.position.y < 1.61f)
            {
            // Removing this component ends further drag and release callbacks, so OnMouseUp will
            // not restore the start position after insertion.
            Destroy(gameObject.GetComponent<s3_drag>());
            Destroy(gameObject.GetComponent<ScaleBtnEffect>());
            iTween.Stop(gameObject);
            GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameObject.Find("random" + UnityEngine.Random.Range(1, 7)).GetComponent<AudioSource>().Play();
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 11;
			// The parent is set first so that the next localPosition is taken relative to
			// "machine" rather than the old parent.
			gameObject.transform.parent = GameObject.Find("machine").transform;
            gameObject.transform.localPosition = new Vector3(0.01f,-0.5f);
            
            GameObject.Find("s3").GetComponent<DoughRollStage>().inside(gameObject);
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
        

        if (transform.name == "dough")
        {
        iTween.Resume(gameObject);
    	gameObject.GetComponent<tk2dSprite>().SortingOrder = sort_ord;
        gameObject.transform.localPosition = pos;
        GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
        }

        if (this.ActionUpEvent != null)
        {
            this.ActionUpEvent();
        }
    }
}
