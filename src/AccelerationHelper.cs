using UnityEngine;

public static class AccelerationHelper {

	public static Vector3 Acceleration; // the device's reading, held until the next OnUpdate
	
	// Takes the device's current accelerometer reading.
	public static void OnUpdate()
	{
		Acceleration = Input.acceleration;
	}
}
