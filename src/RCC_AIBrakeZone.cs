/*
 * Marks a brake zone carrying a target speed, 50 unless set in the inspector.
 */
using UnityEngine;

[AddComponentMenu("BoneCracker Games/Realistic Car Controller/AI/Brake Zone")]
public class RCC_AIBrakeZone : MonoBehaviour {

	public float targetSpeed = 50f;


}
