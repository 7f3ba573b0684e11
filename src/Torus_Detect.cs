/*
 * Tracks which tagged trigger colliders overlap this object and adjusts the mass of their parent
 * rigidbodies while they do. OnTriggerEnter raises counters and sets flags, OnTriggerExit lowers
 * them, and Update copies the live counts into the NC fields each frame. The counters and flags
 * are static, so all instances add to the same values, and each instance's Start zeroes them. Some
 * level names change the behaviour: the torus is parented to this object's parent, the gold torus
 * is destroyed after a delay, or a lighter mass is used. Save_Data reads Torus_Or_detected.
 */
using UnityEngine;
using GoogleMobileAds;

public class Torus_Detect : MonoBehaviour {
    /// <summary>
    /// Set true only in Level_30 on entering a "D" trigger; nothing here sets it back until Start.
    /// </summary>
    public static bool pass_torus = false;
    /// <summary>
    /// Together with Torus_Or_Time, this arms a pending destroy on "OR" entry; exit disarms it.
    /// </summary>
    bool Destro_Torus_Or;
    float Torus_Or_Time;
    GameObject Torus_Or;
    GameObject Torus;
    GameObject Requin;
    /// <summary>
    /// Net count of "D" triggers currently overlapping: +1 on enter, -1 on exit.
    /// </summary>
    public static int pik;
    public static int NC;
    public static int NShark; 

    public static int pik_blue;
    public static int NC_blue;
    public static int pik_red;
    public static int NC_red;

    /// <summary>
    /// The two Touch counters are only ever incremented, so they count entries since Start rather
    /// than current overlaps.
    /// </summary>
    public static int pik_Touch;
    public static int NC_Touch;
    public static int pik_Touch_blue;
    public static int NC_Touch_blue;

    public static bool Torus_Or_detected;
    public static bool Torus_Or_touched;
    public static bool Torus_White_detected;
    GameObject Torus_Constraints;


    void Start ()
    {
       
        pik = 0;
        NC = 0;
        pik_blue = 0;
        NC_blue = 0;
        pik_red = 0;
        NC_red = 0;

        pik_Touch = 0;
        NC_Touch = 0;
        pik_Touch_blue = 0;
        NC_Touch_blue = 0;
        Torus_Or_detected = false;
        // Starts true and becomes false only when a red or blue object meets "OR" in Level_35.
        Torus_Or_touched = true ;
        Torus_White_detected = false;
        pass_torus = false;

        // NShark is counted once here; only Level_21 recounts it every frame.
        GameObject[] sharks = GameObject.FindGameObjectsWithTag("shark");
        NShark = sharks.Length;           
	}
	
	// Update is called once per frame
	void Update () 
	{
        // Per-frame copies of the live counters, so readers of the NC fields see the value as of
        // this object's last Update.
        NC = pik;
        NC_blue = pik_blue;
        NC_red = pik_red;
        NC_Touch = pik_Touch;
        NC_Touch_blue = pik_Touch_blue;
        if(Application.loadedLevelName == "Level_21")
        {
            GameObject[] sharks = GameObject.FindGameObjectsWithTag("shark");
            NShark = sharks.Length;
            // Destroys after one second of unbroken overlap; e.g. entry at Time.time 10.2 destroys
            // on the first frame at or after 11.2, unless an exit cleared the flag first.
            if (Destro_Torus_Or && Time.time - Torus_Or_Time >= 1)
            {
                Destroy(Torus_Or);
            }
        }
  
       
	}

    void OnTriggerEnter (Collider other)
    {
        // Inside a trigger the parent body weighs 0.5; exit sets it back to 0.05.
        if(other.gameObject.tag == "D")
        {
            pik += 1;
            if (Application.loadedLevelName == "Level_27" || Application.loadedLevelName == "Level_28" || Application.loadedLevelName == "Level_29")
            {              
                // Parenting the torus under this object's parent makes it move with it;
                // OnTriggerExit detaches it again.
                Torus = other.transform.parent.gameObject;
                Requin = transform.parent.gameObject;
                
                Torus.transform.SetParent(Requin.transform);
            }
            if (Application.loadedLevelName == "Level_30")
            {
                pass_torus = true;
            }
            other.transform.parent.GetComponent<Rigidbody>().mass = 0.5f;
        }
        if (other.gameObject.tag == "OR")
        {
            Torus_Or_detected = true;       
           other.transform.parent.GetComponent<Rigidbody>().mass = 0.5f;   
            Torus_Or = other.transform.parent.gameObject;
            Destro_Torus_Or = true;
            Torus_Or_Time = Time.time;
 
            if (Application.loadedLevelName == "Level_27" || Application.loadedLevelName == "Level_28" || Application.loadedLevelName == "Level_29")
            {
                Torus_Or = other.transform.parent.gameObject;
                Requin = transform.parent.gameObject;
                Torus_Or.transform.SetParent(Requin.transform);
            }
            
        }
        if(other.gameObject.tag == "white")
        {
            Torus_White_detected = true;
            other.transform.parent.GetComponent<Rigidbody>().mass = 0.5f;
        }
        if (other.gameObject.tag == "blue")
        {
            pik_blue += 1;
            // Unity's object-to-bool conversion makes this skip the mass change when the parent
            // has no Rigidbody.
            if (other.transform.parent.GetComponent<Rigidbody>() == true)
            {
                other.transform.parent.GetComponent<Rigidbody>().mass = 0.5f;
            }
        }
        // Counts only when this object is itself tagged blue, and adds to both the live and the
        // entry counter.
        if (other.gameObject.tag == "blue_bar" && gameObject.tag == "blue")
        {
            pik_blue += 1; 
            pik_Touch_blue += 1;
            if (Application.loadedLevelName != "Level_35")
            {
                if (other.transform.parent.GetComponent<Rigidbody>() == true)
                {
                    other.transform.parent.GetComponent<Rigidbody>().mass = 0.5f;
                }
            }
            else
            {
                // Level_35 keeps the light mass even while inside.
                other.transform.parent.GetComponent<Rigidbody>().mass = 0.05f;
            }
        }
        if (other.gameObject.tag == "red" && gameObject.tag == "red")
        {
            pik_red += 1;
            pik_Touch += 1;
            if (other.transform.parent.GetComponent<Rigidbody>() == true)
            {
                if (Application.loadedLevelName != "Level_35")
                {
                    other.transform.parent.GetComponent<Rigidbody>().mass = 0.5f;
                }
                else
                {
                    other.transform.parent.GetComponent<Rigidbody>().mass = 0.05f;
                }
            }
        }

        // && binds tighter than ||, so this matches an "OR" trigger hit by either a red or a blue
        // object.
        if (other.gameObject.tag == "OR" && gameObject.tag == "red"
            || other.gameObject.tag == "OR" && gameObject.tag == "blue")
        {
            if (Application.loadedLevelName == "Level_35")
            {
                Torus_Or_touched = false;
                Torus_Or = other.transform.parent.gameObject;
                // The second argument delays the destroy by one second.
                Destroy(Torus_Or.gameObject, 1);
            }
        }
       
        
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "D")
        {
            // Each exit branch reverses its enter branch: it decrements the same counter and
            // restores mass 0.05.
            pik -= 1;
           other.transform.parent.GetComponent<Rigidbody>().mass = 0.05f;
            if (Application.loadedLevelName == "Level_27" || Application.loadedLevelName == "Level_28" || Application.loadedLevelName == "Level_29")              
            {
                Torus = other.transform.parent.gameObject;
                Requin = transform.parent.gameObject;
                Torus.transform.parent = null;
            }
        }
        if (other.gameObject.tag == "OR")
        {
            // In Level_30 the gold torus stays detected once it has been entered.
            if (Application.loadedLevelName != "Level_30")
            {
                Torus_Or_detected = false;
            }
            other.transform.parent.GetComponent<Rigidbody>().mass = 0.05f;
            Destro_Torus_Or = false;
            if (Application.loadedLevelName == "Level_27" || Application.loadedLevelName == "Level_28" || Application.loadedLevelName == "Level_29")
            {
                Torus_Or = other.transform.parent.gameObject;
                Requin = transform.parent.gameObject;
                Torus_Or.transform.parent = null;
            }
        }
        if (other.gameObject.tag == "blue")
        {
            pik_blue -= 1;
            if (other.transform.parent.GetComponent<Rigidbody>() == true )
            {
                other.transform.parent.GetComponent<Rigidbody>().mass = 0.05f;
            }
        }
        if (other.gameObject.tag == "blue_bar" && gameObject.tag == "blue")
        {
            pik_blue -= 1;
            if (other.transform.parent.GetComponent<Rigidbody>() == true)
            {
                other.transform.parent.GetComponent<Rigidbody>().mass = 0.05f;
            }
        }
        if (other.gameObject.tag == "red" && gameObject.tag == "red")
        {
            pik_red -= 1;
            if (other.transform.parent.GetComponent<Rigidbody>() == true)
            {
                other.transform.parent.GetComponent<Rigidbody>().mass = 0.05f;
            }
        }
    }
}
