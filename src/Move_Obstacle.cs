using UnityEngine;

/// <summary>
/// Moves back and forth between two points.
/// </summary>
public class Move_Obstacle : MonoBehaviour {

public Transform pos_01;
public Transform pos_02;
/// <summary>
/// The point this obstacle is heading for, one of its own two.
/// </summary>
public Vector3 destination;

public float step = 0.1f;
	// Use this for initialization
	void Start () {
		
		destination=pos_02.position;
		
	}
	
	// Update is called once per frame
	void Update () {
      
       // A fixed step per frame, so the speed depends on frame rate.
       transform.position=Vector3.MoveTowards(transform.position,destination,step);
       
       
       // A 0.1 threshold with a 0.1 step means it always lands close enough to turn back.
       if ( (transform.position - pos_02.position).magnitude < 0.1f)
          {
          	destination=pos_01.position;
		}
          else if ((transform.position - pos_01.position).magnitude < 0.1f){
          	
          	destination=pos_02.position;
		}
     
     
	}
}
