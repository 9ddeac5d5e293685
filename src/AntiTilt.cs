using UnityEngine;

public class AntiTilt : MonoBehaviour {

	public float iPhoneTiltSmoothing = 10.0f; // iPhone tilting smoothing factor
	public float TiltLimit = 0.6f; // the limit value to which the value of tilt will be clamped.
	float TiltLowerLimit = -1f; // the lower limit value to which the value of tilt will be clamped
	
	public float iPhoneTILT; // original value of iPhone tilting
	public float iPhoneTiltClamped; // value of iPhone tilting after applying Mathf.Clamp function
	public float iPhoneTiltSmoothed; // smoothed value of iPhone tilt
	public float iPhoneTiltNormalised; // normalised value of iPhone tilt for easier usage
	public bool tiltOff = false;
	
	
	void FixedUpdate()
	{
		AccelerationHelper.OnUpdate();
		
		// iPhone Tilt Smoothing
		
		iPhoneTILT = -AccelerationHelper.Acceleration.x; // input from the Tilt
		// Recomputed every step, so editing TiltLimit keeps the clamp range symmetric.
		TiltLowerLimit = -TiltLimit; // calculating the lower limit value
		iPhoneTiltClamped = Mathf.Clamp(iPhoneTILT, TiltLowerLimit, TiltLimit); // clamping the tilt to -TiltLimit -> TiltLimit
		// With a 0.02 s fixed step, t = 10 * 0.02 = 0.2 each step.
		iPhoneTiltSmoothed = Mathf.SmoothStep(iPhoneTiltSmoothed, iPhoneTiltClamped, iPhoneTiltSmoothing * Time.fixedDeltaTime); // smoothing the tilt even further
		
		// tilt normalisation
		// without this, we'd on a device with TiltLimit of say, 0.6, we'd be able to reach
		// to the max value of the tilt only if we titled the device to its maximum, which wouldn't
		// be very comfortable at all
		// with this, we can reach to the maximum angle of tilt, by titling the device just to, say
		// 30 deg to TiltLimit is 0.3
		iPhoneTiltNormalised = iPhoneTiltSmoothed * (1.0f / TiltLimit); // normalising the tilt
		
		// position
		var desiredRotationEuler = transform.localEulerAngles;
		var desiredPosition = transform.localPosition;
		
		// tiltOff freezes only the rotation. The position below still follows the tilt.
		if (!tiltOff)
		{
			// At full tilt (±1), the roll is ±37 degrees, the yaw is ∓16 degrees and the pitch is
			// 5 degrees whichever way it leans.
			desiredRotationEuler.z = iPhoneTiltNormalised * 37.0f;
			desiredRotationEuler.y = Mathf.Clamp(-iPhoneTiltNormalised * 16.0f, -24f, 24f);
			desiredRotationEuler.x = Mathf.Abs(iPhoneTiltNormalised)*5f;
		}

		desiredPosition.x = iPhoneTiltNormalised * -2f;
		float desZpos = -Mathf.Abs(iPhoneTiltNormalised)*6f;
		// Inside FixedUpdate, Time.deltaTime equals the fixed step, so Z closes 4% of the gap
		// toward -6 per 0.02 s step.
		desiredPosition.z = Mathf.Lerp(desiredPosition.z, desZpos, Time.deltaTime*2f);
		
		transform.localEulerAngles = desiredRotationEuler;
		transform.localPosition = desiredPosition;
		
	}
	
}
