/*
 * When Left_Button is called, and only while Time_counter.declancher is 1, pushes every rigidbody
 * whose collider overlaps a sphere of the given radius around this object.
 */
using UnityEngine;

public class LeftExplosion : MonoBehaviour
{
    public float radius;
    public float power;
    public static Vector3 explosionPos;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    public void Left_Button()

	{
		 if (Time_counter.declancher==1)
		          {
      explosionPos = transform.position;
        Collider[] colliders = Physics.OverlapSphere(explosionPos, radius);
        foreach (Collider hit in colliders)
        {
            Rigidbody rb = hit.GetComponent<Rigidbody>();

            if (rb != null)
                rb.AddExplosionForce(power, explosionPos, radius, 3.0f);
        }


		          }
     }


}
