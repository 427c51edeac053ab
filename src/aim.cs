    /*
     * Turns this object toward the nearest tagged target each frame after movement. Objects tagged
     * aim1 take priority and are faced fully with LookAt. Otherwise the object turns toward the
     * nearest aim object on the horizontal plane only, easing in over several frames. When neither
     * tag exists, the saved LevelNumber decides whether CubeArrow is hidden.
     */
    using UnityEngine;

    public class aim : MonoBehaviour
    {
        public GameObject CubeArrow;

        void cubeoff()
        {
            CubeArrow.SetActive(false);
        }
        void LateUpdate()
        {
            // The tag lookups run every LateUpdate, so targets spawned or destroyed at runtime are
            // picked up on the next frame.
            if (GameObject.FindWithTag("aim1") != null)
            {
                GameObject[] targets;
                targets = GameObject.FindGameObjectsWithTag("aim1");

                float closestDistance = Mathf.Infinity;
                Vector3 position = transform.position;
                foreach (GameObject target in targets)
                {
                    Vector3 difference = target.transform.position - position;
                    // Squared distances keep the same order as real ones without a square root:
                    // targets 3 and 4 units away compare as 9 and 16.
                    float currentDistance = difference.sqrMagnitude;
                    if (currentDistance < closestDistance)
                    {
                        closestDistance = currentDistance;

                        // LookAt runs for each target that beats the closest so far; the last
                        // call, for the nearest, sets the final facing.
                        this.transform.LookAt(target.transform);
                    }
                }
            }
            else if (GameObject.FindWithTag("aim") != null)
            {
                GameObject[] targets;
                targets = GameObject.FindGameObjectsWithTag("aim");

                float closestDistance = Mathf.Infinity;
                Vector3 position = transform.position;
                foreach (GameObject target in targets)
                {
                    Vector3 difference = target.transform.position - position;
                    float currentDistance = difference.sqrMagnitude;
                    if (currentDistance < closestDistance)
                    {
                        closestDistance = currentDistance;

                        Vector3 targetDir = target.transform.position - this.transform.position;
                        // Zeroing y keeps the turn to yaw only, so the object never tilts up or
                        // down toward the target.
                        targetDir.y = 0;

                        Quaternion rotation = Quaternion.LookRotation(targetDir);

                        // Each call moves only part of the way: at 60 frames per second the factor
                        // is about 5/60 ≈ 0.083, roughly 8% of the remaining angle. It runs once
                        // per closer target found, so one frame may step toward several targets
                        // before reaching the nearest.
                        this.transform.rotation = Quaternion.Slerp(this.transform.rotation, rotation, Time.deltaTime * 5);


                    }

                }
            }
            else if (GameObject.FindWithTag("aim") == null)
            {
                // Reached when no aim or aim1 object remains. PlayerPrefs.GetInt returns 0 for a
                // missing key, which matches no level and leaves CubeArrow alone.
                if (PlayerPrefs.GetInt("LevelNumber") == 1)
                {

                }
                else if (PlayerPrefs.GetInt("LevelNumber") == 2)
                {
                    // Levels 2, 3, 4, 6, 7, 11, 12, 13, 15, 16 and 20 hide CubeArrow; the other
                    // listed levels leave it as it is.
                    CubeArrow.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("LevelNumber") == 3)
                {
                    CubeArrow.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("LevelNumber") == 4)
                {
                    CubeArrow.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("LevelNumber") == 5)
                {

                }
                else if (PlayerPrefs.GetInt("LevelNumber") == 6)
                {
                    CubeArrow.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("LevelNumber") == 7)
                {
                    CubeArrow.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("LevelNumber") == 8)
                {

                }
                else if (PlayerPrefs.GetInt("LevelNumber") == 9)
                {

                }
                else if (PlayerPrefs.GetInt("LevelNumber") == 10)
                {

                }
                else if (PlayerPrefs.GetInt("LevelNumber") == 11)
                {
                    CubeArrow.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("LevelNumber") == 12)
                {
                    CubeArrow.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("LevelNumber") == 13)
                {
                    CubeArrow.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("LevelNumber") == 14)
                {

                }
                else if (PlayerPrefs.GetInt("LevelNumber") == 15)
                {
                    CubeArrow.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("LevelNumber") == 16)
                {
                    CubeArrow.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("LevelNumber") == 17)
                {

                }
                else if (PlayerPrefs.GetInt("LevelNumber") == 18)
                {

                }
                else if (PlayerPrefs.GetInt("LevelNumber") == 19)
                {

                }
                else if (PlayerPrefs.GetInt("LevelNumber") == 20)
                {
                    CubeArrow.SetActive(false);
                }
                else
                {

                }
            }
        }
    }
