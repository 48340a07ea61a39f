/*
 * Shakes the main camera vertically a set number of times. Each interval alternates between an
 * offset and the rest position, offsets alternate up and down, and their size is drawn between
 * floor and ceiling. AttachShakeCamera adds and sets up a new instance, which resets the rect and
 * destroys itself after all steps. toSimulate on an unattached instance runs a test shake with the
 * test fields.
 */
using System;
using UnityEngine;

public class ShakeCameraKai : MonoBehaviour
{
	public bool toSimulate;

	public int testShakeTimes = 30;

	public float testShakeIntervalInSeconds = 0.03f;

	public float testPixelDeltaFloor = 10f;

	public float testPixelDeltaCeiling = 10f;

	private int shakeTimes;

	private float shakeIntervalInSeconds;

	private float pixelDeltaFloor;

	private float pixelDeltaCeiling;

	private bool createdOne;

	private Camera cam;

	private float accumulatedTime;

	private int alreadyShakedTimes;

	private void Update()
	{
		if (this.createdOne)
		{
			// shakeTimes counts both offset steps and return steps.
			if (this.alreadyShakedTimes >= this.shakeTimes)
			{
				this.cam.rect = new Rect(0f, 0f, 1f, 1f);
				UnityEngine.Object.Destroy(this);
			}
			else
			{
				this.accumulatedTime += Time.deltaTime;
				if (this.accumulatedTime > this.shakeIntervalInSeconds)
				{
					// Subtracting the interval instead of zeroing keeps leftover time, so steps
					// stay evenly spaced across uneven frames.
					this.accumulatedTime -= this.shakeIntervalInSeconds;
					this.alreadyShakedTimes++;
					float num = UnityEngine.Random.Range(0f, 1f) * (this.pixelDeltaCeiling - this.pixelDeltaFloor) + this.pixelDeltaFloor;
					// Steps 1, 5, 9 and so on move up, steps 3, 7, 11 move down, and even steps
					// return to 0. For example, 2 requested shakes give shakeTimes 4: up, rest,
					// down, rest.
					if (this.alreadyShakedTimes % 2 == 1)
					{
						if (this.alreadyShakedTimes % 4 == 1)
						{
							this.cam.rect = new Rect(0f, num, 1f, 1f);
						}
						else
						{
							this.cam.rect = new Rect(0f, -num, 1f, 1f);
						}
					}
					else
					{
						this.cam.rect = new Rect(0f, 0f, 1f, 1f);
					}
				}
			}
		}
		else if (this.toSimulate)
		{
			this.toSimulate = false;
			ShakeCameraKai.AttachShakeCamera(this.testShakeTimes, this.testShakeIntervalInSeconds, this.testPixelDeltaFloor, this.testPixelDeltaCeiling);
		}
	}

	public static void AttachShakeCamera(int inputShakeTimes, float inputShakeIntervalInSecond, float inputPixelDeltaFloor, float inputPixelDeltaCeiling)
	{
		ShakeCameraKai shakeCameraKai = Camera.main.gameObject.AddComponent<ShakeCameraKai>();
		if (shakeCameraKai)
		{
			shakeCameraKai.createdOne = true;
			shakeCameraKai.cam = Camera.main;
			// Doubled because each shake is followed by a return step.
			shakeCameraKai.shakeTimes = inputShakeTimes * 2;
			shakeCameraKai.shakeIntervalInSeconds = inputShakeIntervalInSecond;
			// Starting half an interval in makes the first offset appear after half an interval.
			shakeCameraKai.accumulatedTime = inputShakeIntervalInSecond / 2f;
			shakeCameraKai.pixelDeltaFloor = inputPixelDeltaFloor;
			shakeCameraKai.pixelDeltaCeiling = inputPixelDeltaCeiling;
			// Pixel amounts become viewport fractions by dividing by the longer screen side, so 10
			// px on a 1280-wide screen gives about 0.0078.
			if (Screen.width > Screen.height)
			{
				shakeCameraKai.pixelDeltaFloor /= (float)Screen.width;
				shakeCameraKai.pixelDeltaCeiling /= (float)Screen.width;
			}
			else
			{
				shakeCameraKai.pixelDeltaFloor /= (float)Screen.height;
				shakeCameraKai.pixelDeltaCeiling /= (float)Screen.height;
			}
		}
	}
}
