using UnityEngine;

public class store : MonoBehaviour
{
    /// <summary>
    /// Unity creates components itself, so setup belongs in Start.
    /// </summary>
    public store()
    {

    }

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
