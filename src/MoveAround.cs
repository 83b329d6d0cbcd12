/*
 * Moves the object at speed units per second toward target_one until it is within 1 unit, then
 * toward target_two, then back to target_one, repeating. The target flag decides which leg runs;
 * target2 stays false throughout.
 */
using UnityEngine;
using UnityEngine.UI;


public class MoveAround : MonoBehaviour
{

    public Transform target_one;
    public Transform target_two;
    public float speed;
    bool target;
    bool target2;
    float distance;

	// Use this for initialization
	void Start ()
    {
	}

    // Update is called once per frame
    void Update()
    {
        if (!target && !target2)
        {
            distance = Vector3.Distance(transform.position, target_one.position);

            // The leg ends within 1 unit of the target rather than at it. With speed 5 at 60 fps,
            // each step is about 0.083 units, and MoveTowards never overshoots.
            if (distance > 1.0f)
            {
                float step = speed * Time.deltaTime;

                transform.position = Vector3.MoveTowards(transform.position, target_one.position, step); ;
            }
            else
            {

                target = true;
                
            }
        }
        else if (target && !target2)
        {
            distance = Vector3.Distance(transform.position, target_two.position);

            if (distance > 1.0f)
            {
                float step = speed * Time.deltaTime;

                transform.position = Vector3.MoveTowards(transform.position, target_two.position, step); ;
            }
            else
            {

                target = false;target2 = false;
                 
            }
        }
    }
}
