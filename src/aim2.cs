/*
 * Points this object at the nearest target each frame after movement. It prefers objects tagged
 * ride1 over those tagged RIDE and leaves its rotation unchanged when neither tag exists.
 */
using UnityEngine;



public class aim2 : MonoBehaviour
{
    public GameObject CubeArrow;
    void Start()
    {
       
    }

    void LateUpdate()
        {
            if (GameObject.FindWithTag("ride1") != null)
            {
                GameObject[] targets;
                targets = GameObject.FindGameObjectsWithTag("ride1");

                float closestDistance = Mathf.Infinity;
                Vector3 position = transform.position;
                foreach (GameObject target in targets)
                {
                    Vector3 difference = target.transform.position - position;
                    // Squared distance orders targets the same way as true distance, without the
                    // square root.
                    float currentDistance = difference.sqrMagnitude;
                    if (currentDistance < closestDistance)
                    {
                        closestDistance = currentDistance;

                        // LookAt fires for each new closest target, so the last call, for the
                        // nearest, wins. It turns on all axes, tilting toward targets above or
                        // below.
                        this.transform.LookAt(target.transform);
                    }
                }
            }
            else if (GameObject.FindWithTag("RIDE") != null)
            {
                // RIDE objects are considered only when no ride1 object exists, even if a RIDE
                // object is closer.
                GameObject[] targets;
                targets = GameObject.FindGameObjectsWithTag("RIDE");

                float closestDistance = Mathf.Infinity;
                Vector3 position = transform.position;
                foreach (GameObject target in targets)
                {
                    Vector3 difference = target.transform.position - position;
                    float currentDistance = difference.sqrMagnitude;
                    if (currentDistance < closestDistance)
                    {
                        closestDistance = currentDistance;

                        this.transform.LookAt(target.transform);
                    }

                }
            }
        }
    

    void Update()
    {
      
    }

}
