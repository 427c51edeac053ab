using UnityEngine;



public class aim2 : MonoBehaviour
{
    public GameObject CubeArrow;
    void Start()
    {
       
    }

    /// <summary>
    /// Faces the nearest target after Update has run. "ride1" objects win over "RIDE" ones.
    /// </summary>
    void LateUpdate()
        {
            if (GameObject.FindWithTag("ride1") != null)
            {
                GameObject[] targo;
                targo = GameObject.FindGameObjectsWithTag("ride1");

                float distance1 = Mathf.Infinity;
                Vector3 position1 = transform.position;
                foreach (GameObject enemy1 in targo)
                {
                    Vector3 difference = enemy1.transform.position - position1;
                    // Squared distance is enough for choosing the nearest target and avoids a
                    // square root.
                    float currentDistance = difference.sqrMagnitude;
                    if (currentDistance < distance1)
                    {
                        distance1 = currentDistance;

                        // The full 3D LookAt snaps at once, tilting up or down too. Each closer
                        // hit overrides the previous one.
                        this.transform.LookAt(enemy1.transform);
                    }
                }
            }
            else if (GameObject.FindWithTag("RIDE") != null)
            {
                GameObject[] targe;
                targe = GameObject.FindGameObjectsWithTag("RIDE");

                float distance1 = Mathf.Infinity;
                Vector3 position1 = transform.position;
                foreach (GameObject enemy1 in targe)
                {
                    Vector3 difference = enemy1.transform.position - position1;
                    float currentDistance = difference.sqrMagnitude;
                    if (currentDistance < distance1)
                    {
                        distance1 = currentDistance;

                        this.transform.LookAt(enemy1.transform);
                    }

                }
            }
        }
    

    void Update()
    {
      
    }

}
