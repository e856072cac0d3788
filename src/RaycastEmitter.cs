/*
 * Spins this object about its own up axis at 500 degrees per second and casts a ray along its
 * facing every frame. A hit on an object tagged Player or Police enables the EnemyAI component on
 * the parent.
 */
using UnityEngine;

public class RaycastEmitter : MonoBehaviour
{
    private Vector3 targetDir;
   
    void Start()
    {
    }
    void Update()
    {
        transform.Rotate(Vector3.up * Time.deltaTime * 500.0f);
        targetDir = transform.forward;

        RaycastHit isHit;
        float rayLength;
        // Levels below 7 use a 100-unit ray, and later levels use 350.
        if (PlayerPrefs.GetInt("SelectLevel") <7)
        {
            rayLength = 100;
        }
        else
            rayLength = 350;

        if (Physics.Raycast(transform.position, targetDir, out isHit, rayLength))
        {
            Vector3 hitVector = isHit.point - transform.position;
            // The reflected vector is only drawn for debugging in the Scene view.
            Vector3 reflectVector = Vector3.Reflect(hitVector, isHit.normal);

            Debug.DrawLine(transform.position, isHit.point, Color.red);
            Debug.DrawRay(isHit.point, reflectVector, Color.green);

            if (isHit.collider.tag == "Player" || isHit.collider.tag == "Police")
            {
               
            gameObject.transform.parent.gameObject.GetComponent<EnemyAI>().enabled = true;
            
            }
        }
    }
}
