/*
 * Every SpawnRate seconds, casts a ray along this object's forward axis. The ray starts at z =
 * -10, shifted vertically by rayCastValue. On a hit within 250 units, it places a stitch copy of
 * DotObject under "DressSewing" at this object's position.
 */
using UnityEngine;

public class ClothSewing : MonoBehaviour
{

    public float SpawnRate;
    private float nextSpawn;
    public float rayCastValue;
    public GameObject DotObject;
    RaycastHit hit;

    // Use this for initialization
    void Start()
    {

        // Overrides any value set in the inspector.
        SpawnRate = 0.5f;
    }

    // Update is called once per frame
    void Update()
    {
        // nextSpawn starts at 0, so the first check succeeds on the first frame after time zero.
        if (Time.time > nextSpawn)
        {
            nextSpawn = Time.time + SpawnRate;

            if (Physics.Raycast(new Vector3(transform.position.x, transform.position.y + rayCastValue, -10), gameObject.transform.forward, out hit, 250.0f))
            {
                print("Hit at x=" + hit.point.x + ",Hit at y=" + hit.point.y);
                GameObject newDot = Instantiate(DotObject, hit.point, Quaternion.identity);
                newDot.transform.SetParent(GameObject.Find("DressSewing").transform, false);
                // This overwrites the hit point used at instantiation. As a result, the dot lands
                // where this object is, not where the ray struck.
                newDot.transform.position = gameObject.transform.position;

                Debug.DrawRay(gameObject.transform.position, gameObject.transform.forward, Color.green);
            }
        }
    }
}
