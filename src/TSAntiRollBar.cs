using UnityEngine;

public class TSAntiRollBar : MonoBehaviour 
{	
	/// <summary>
	/// Wheel1 to enable anti roll bar.
	/// </summary>
	public TSSimpleCar_Wheel wheel1;

	/// <summary>
	/// Wheel2 to enable anti roll bar.
	/// </summary>
	public TSSimpleCar_Wheel wheel2;

	/// <summary>
	/// The coefficient.
	/// </summary>
	public float coefficient = 6000;

	/// <summary>
	/// Applies the anti roll force to both wheels.
	/// </summary>
	void FixedUpdate()
	{
		// Example: compressions 0.3 and 0.1 with coefficient 6000 give 1200 on wheel1 and -1200 on
		// wheel2.
		float antiRoll = (wheel1.compression - wheel2.compression) * coefficient;

		wheel1.AntiRollBarForce = antiRoll;
		wheel2.AntiRollBarForce = -antiRoll;
	}


}
