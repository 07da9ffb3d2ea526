using UnityEngine;
using System.Collections;

public class ImageFadeInOut : MonoBehaviour 
{
    public tk2dSprite img;

	void Start () {
        // Start always fades in, so the sprite becomes visible once its color is first set.
        StartCoroutine(FadeImage(false));
    }
     

    /// <summary>
    /// fadeAway true fades alpha from 1 to 0, false fades from 0 to 1, over about one second of
    /// frame time.
    /// </summary>
    IEnumerator FadeImage(bool fadeAway)
    {
        // fade from opaque to transparent
        if (fadeAway)
        {
            // loop over 1 second backwards
            
            for (float i = 1; i >= 0;)
            {
                // set color with i as alpha
                img.color = new Color(1, 1, 1, i);
                yield return null;
                i -= Time.deltaTime;
            }
            // The loop stops past the bound, so the fade ends at it.
            img.color = new Color(1, 1, 1, 0);
        }
            // fade from transparent to opaque
        else
        {
            // loop over 1 second
             
            for (float i = 0; i <= 1;)
            {
                // set color with i as alpha
                img.color = new Color(1, 1, 1, i);
                yield return null;
                i += Time.deltaTime;
            }
            img.color = new Color(1, 1, 1, 1);
        }
    }
	 
}
