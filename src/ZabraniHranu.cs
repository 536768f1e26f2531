/*
 * At start, moves the Hrana object to (1000, 1000, 1000) when the room's living-room object is
 * inactive in the hierarchy.
 */
using UnityEngine;

public class ZabraniHranu : MonoBehaviour
{
    public GameObject Hrana;
    void Start()
    {
        if(!Managers.Room.livingRoom.activeInHierarchy)
        {
            Hrana.transform.position = new Vector3(1000, 1000, 1000);
        }
    }

    void Update()
    {
        
    }
}
