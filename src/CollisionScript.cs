/*
 * Reacts to 2D trigger contacts by removing whatever object entered the trigger. When that
 * object's name is one of crack1 to crack11, it also starts the particle systems tied to that
 * crack. Each crack name maps to a fixed set of particle objects, looked up by name in the scene
 * at contact time. A system that is already playing is left alone rather than restarted. No state
 * is kept between contacts, and Start and Update do nothing.
 */
using UnityEngine;

public class CollisionScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Unity calls this when another 2D collider enters this object's trigger. Both colliders'
	/// names are logged first, then the entering object is scheduled for destruction and its name
	/// picks the particle group.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
        Debug.Log("Trigger " + this.gameObject.name);
        Debug.Log("Trigger " + other.gameObject.name);

        // Destroy takes effect at the end of the frame, so other.transform.name can still be read
        // by the checks below. An object whose name matches none of them is removed with no effect
        // played.
        Destroy(other.gameObject);
        // The chain tests exact names, so crack1 does not also match crack10 or crack11. crack1
        // starts particles 1 and 2, crack2 starts 3 to 5, and later cracks continue the numbering
        // up to particle 20.
        if (other.transform.name == "crack1")
        {
            Debug.Log("crack1*******");
            // GameObject.Find looks only among active objects, so each named particle object must
            // exist and be active here. The isPlaying guard keeps a second hit from restarting a
            // running effect.
            if (!GameObject.Find("crackParticle1").GetComponent<ParticleSystem>().isPlaying)
            {
                GameObject.Find("crackParticle1").GetComponent<ParticleSystem>().Play();
            }
            if (!GameObject.Find("crackParticle2").GetComponent<ParticleSystem>().isPlaying)
            {
                GameObject.Find("crackParticle2").GetComponent<ParticleSystem>().Play();
            }
        }
        else if (other.transform.name == "crack2")
        {
            if (!GameObject.Find("crackParticle3").GetComponent<ParticleSystem>().isPlaying)
            {
                GameObject.Find("crackParticle3").GetComponent<ParticleSystem>().Play();
            }
            Debug.Log("crack2");
            if (!GameObject.Find("crackParticle4").GetComponent<ParticleSystem>().isPlaying)
            {
                GameObject.Find("crackParticle4").GetComponent<ParticleSystem>().Play();
            }
            if (!GameObject.Find("crackParticle5").GetComponent<ParticleSystem>().isPlaying)
            {
                GameObject.Find("crackParticle5").GetComponent<ParticleSystem>().Play();
            }
        }
        else if(other.transform.name == "crack3")
        {            
          if (!GameObject.Find("crackParticle6").GetComponent<ParticleSystem>().isPlaying)
          {
            GameObject.Find("crackParticle6").GetComponent<ParticleSystem>().Play();
          }
        }
        else if (other.transform.name == "crack4")
        {
          if (!GameObject.Find("crackParticle7").GetComponent<ParticleSystem>().isPlaying)
          {
            GameObject.Find("crackParticle7").GetComponent<ParticleSystem>().Play();
          }
          if (!GameObject.Find("crackParticle8").GetComponent<ParticleSystem>().isPlaying)
          {
            GameObject.Find("crackParticle8").GetComponent<ParticleSystem>().Play();
          }
        }
        else if (other.transform.name == "crack5")
        {
          if (!GameObject.Find("crackParticle9").GetComponent<ParticleSystem>().isPlaying)
          {
            GameObject.Find("crackParticle9").GetComponent<ParticleSystem>().Play();
          }
        }
        else if (other.transform.name == "crack6")
        {
          // crack6 is the largest group, starting particles 10, 11 and 12 in that order.
          if (!GameObject.Find("crackParticle10").GetComponent<ParticleSystem>().isPlaying)
          {
            GameObject.Find("crackParticle10").GetComponent<ParticleSystem>().Play();
          }
          if (!GameObject.Find("crackParticle11").GetComponent<ParticleSystem>().isPlaying)
          {
            GameObject.Find("crackParticle11").GetComponent<ParticleSystem>().Play();
          }
          if (!GameObject.Find("crackParticle12").GetComponent<ParticleSystem>().isPlaying)
          {
            GameObject.Find("crackParticle12").GetComponent<ParticleSystem>().Play();
          }
        }
        else if (other.transform.name == "crack7")
        {
          if (!GameObject.Find("crackParticle13").GetComponent<ParticleSystem>().isPlaying)
          {
            GameObject.Find("crackParticle13").GetComponent<ParticleSystem>().Play();
          }
          if (!GameObject.Find("crackParticle14").GetComponent<ParticleSystem>().isPlaying)
          {
            GameObject.Find("crackParticle14").GetComponent<ParticleSystem>().Play();
          }
        }
        else if (other.transform.name == "crack8")
        {
          if (!GameObject.Find("crackParticle15").GetComponent<ParticleSystem>().isPlaying)
          {
            GameObject.Find("crackParticle15").GetComponent<ParticleSystem>().Play();
          }
        }
        else if (other.transform.name == "crack9")
        {
          if (!GameObject.Find("crackParticle16").GetComponent<ParticleSystem>().isPlaying)
          {
            GameObject.Find("crackParticle16").GetComponent<ParticleSystem>().Play();
          }
        }
        else if (other.transform.name == "crack10")
        {
          if (!GameObject.Find("crackParticle17").GetComponent<ParticleSystem>().isPlaying)
          {
            GameObject.Find("crackParticle17").GetComponent<ParticleSystem>().Play();
          }
          if (!GameObject.Find("crackParticle18").GetComponent<ParticleSystem>().isPlaying)
          {
            GameObject.Find("crackParticle18").GetComponent<ParticleSystem>().Play();
          }
        }
        else if (other.transform.name == "crack11")
        {
          // This is the last mapped crack. A new crack name needs its own branch, since names are
          // compared whole rather than parsed into numbers.
          if (!GameObject.Find("crackParticle19").GetComponent<ParticleSystem>().isPlaying)
          {
            GameObject.Find("crackParticle19").GetComponent<ParticleSystem>().Play();
          }
          if (!GameObject.Find("crackParticle20").GetComponent<ParticleSystem>().isPlaying)
          {
            GameObject.Find("crackParticle20").GetComponent<ParticleSystem>().Play();
          }
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
