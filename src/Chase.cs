using UnityEngine;

/// <summary>
/// While enabled, moves its object towards the player (the object tagged "Super") each frame.
/// </summary>
public class Chase : MonoBehaviour
{
    public float speed = 3f;

    void Update()
    {
        GameObject player = GameObject.FindGameObjectWithTag("Super");
        if (player)
        {
            transform.position = Vector3.MoveTowards(transform.position, player.transform.position, speed * Time.deltaTime);
        }
    }
}
