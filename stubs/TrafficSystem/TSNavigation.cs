// Stand-in for the traffic system's navigation (not its code): a part an event trigger switches off and on.
using UnityEngine;

public class TSNavigation : MonoBehaviour
{
}
