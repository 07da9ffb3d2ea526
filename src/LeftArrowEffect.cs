using UnityEngine;

//******************************************************* Arrow Codes Start ***********************************
public class LeftArrowEffect : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Sways the arrow 0.2 units right and back every 0.5 seconds, with z forced to 0.
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(gameObject.transform.position.x+0.2f,gameObject.transform.position.y, 0), "easeType", iTween.EaseType.easeOutSine, "time", 0.5f, "loopType", iTween.LoopType.pingPong));
    }

    // Update is called once per frame
    void Update()
    {

    }
}
