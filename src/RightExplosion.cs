using UnityEngine;

/// <summary>
/// Mirror of LeftExplosion for the right button.
/// </summary>
public class RightExplosion : MonoBehaviour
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


    public void Right_Button()

	{
		// Ignored once the round ends, when declancher is no longer 1.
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
