using UnityEngine;

/// <summary>
/// While enabled, the enemy runs for the object tagged "Destination"; RaycastEmitter enables it.
/// </summary>
public class EnemyAI : MonoBehaviour
{

    Transform destination;

    void Start()
    {
        destination = GameObject.FindWithTag("Destination").transform;
    }

    void Update()
    {
        GetComponent<NavMeshAgent>().SetDestination(destination.position);
    }
}
