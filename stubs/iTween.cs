// Stand-in for iTween: only the count of iTween animations running on an object, which the drop
// handlers check. Nothing here starts one.
using UnityEngine;

public class iTween : MonoBehaviour
{
	public static int Count(GameObject target) => target.GetComponents<iTween>().Length;
}
