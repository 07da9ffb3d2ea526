/*
 * Makes candy sprites follow the mouse. For objects tagged "candies" it raises the sprite while
 * held and restores its saved position and sorting order on release. Once a candy is dragged into
 * a fixed world rectangle, the drag component and collider of each object named candy1 to candy8
 * are removed. This candy is then placed inside "box", given a sorting order from the shared
 * GameManager.Instance.candySort counter and passed to CandyBoxScene.inside.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class s7_drag : MonoBehaviour
{
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
    private Vector3 screenPoint;
    private Vector3 offset;
    public Vector3 pos;
    public int sort_ord;
    /// <summary>
    /// Stays true until this instance has increased the shared candySort counter, so each candy
    /// adds to it at most once.
    /// </summary>
    private bool check;
    void Start()
    {
        pos = gameObject.transform.localPosition;
        sort_ord = gameObject.GetComponent<tk2dSprite>().SortingOrder;
        check = true;

    }

    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y,    screenPoint.z));

        GameObject.Find("downsound").GetComponent<AudioSource>().Play();

        if (transform.tag == "candies"){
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

         if (transform.tag == "candies")
        {
            // The box area in world coordinates is x in (-0.15, 2.81) and y in (-1.97, -0.40).
            if (gameObject.transform.position.x > -0.15f && gameObject.transform.position.y > -1.97f &&
            gameObject.transform.position.x < 2.81f && gameObject.transform.position.y < -0.40f)
            {
                // x runs from 1 to 8. Without their drag components and colliders, none of these
                // candies receives further mouse events here, not just the one that was dropped.
                for(int x = 1; x < 9; x++)
                {
            Destroy(GameObject.Find("candy"+x).GetComponent<s7_drag>());
            Destroy(GameObject.Find("candy"+x).GetComponent<BoxCollider>());
            iTween.Stop(GameObject.Find("candy"+x));
                }
            GameObject.Find("random" + UnityEngine.Random.Range(1, 7)).GetComponent<AudioSource>().Play();

            GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);


			 if (check)
			 {
			 GameManager.Instance.candySort ++;
             Debug.Log(GameManager.Instance.candySort);
			 check = false;
			 }

			 // The order is one above the counter. For example, if candySort rises from 2 to 3,
			 // the order becomes 4, so a higher counter draws above lower ones.
			 gameObject.GetComponent<tk2dSprite>().SortingOrder = 1+GameManager.Instance.candySort;

			 gameObject.transform.parent = GameObject.Find("box").transform;
             gameObject.transform.localPosition = new Vector3(-0.28f,1.18f);


           
            GameObject.Find("s7").GetComponent<CandyBoxScene>().inside(gameObject);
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
        
            

         if (transform.tag == "candies"){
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
