/*
 * Shakes the main camera by moving its viewport rect to random offsets that shrink linearly to
 * zero. When time runs out it restores the full rect and removes itself. AttachShakeCamera adds a
 * new instance to the main camera, and setting toSimulate on any instance starts one from its
 * Inspector values.
 */
using System;
using UnityEngine;

public class ShakeCamera : MonoBehaviour
{
	public bool createdOne;

	public float seconds;

	public int pixelDelta;

	public bool toSimulate;

	private float shakeTime;

	private float frameTime;

	private Camera cam;

	private float targetShakeTime;

	private float fps = 20f;

	private float shakeDelta = 0.005f;

	private void Update()
	{
		if (this.createdOne)
		{
			if (this.shakeTime > 0f)
			{
				this.shakeTime -= Time.deltaTime;
			}
			if (this.shakeTime <= 0f)
			{
				this.cam.rect = new Rect(0f, 0f, 1f, 1f);
				UnityEngine.Object.Destroy(this);
			}
			else
			{
				this.frameTime += Time.deltaTime;
				// New offsets are picked at most fps times a second (30 for attached instances),
				// not every frame.
				if ((double)this.frameTime > 1.0 / (double)this.fps)
				{
					// The offset scales with the time left. For 20 pixels on a 1280-wide screen,
					// shakeDelta is 0.015625, so halfway through each axis moves up to about
					// 0.0078 of the viewport either way.
					float num = this.shakeDelta * this.shakeTime / this.targetShakeTime;
					this.frameTime = 0f;
					this.cam.rect = new Rect(num * (-1f + 2f * UnityEngine.Random.value), num * (-1f + 2f * UnityEngine.Random.value), 1f, 1f);
				}
			}
		}
		if (this.toSimulate)
		{
			this.toSimulate = false;
			ShakeCamera.AttachShakeCamera(this.seconds, this.pixelDelta);
		}
	}

	public static void AttachShakeCamera(float seconds, int pixelDelta)
	{
		ShakeCamera shakeCamera = Camera.main.gameObject.AddComponent<ShakeCamera>();
		shakeCamera.createdOne = true;
		if (shakeCamera)
		{
			shakeCamera.cam = Camera.main;
			shakeCamera.targetShakeTime = (shakeCamera.shakeTime = seconds);
			shakeCamera.fps = 30f;
			shakeCamera.shakeDelta = (float)pixelDelta;
			if (Screen.width > Screen.height)
			{
				// Dividing by the longer screen side turns the pixel amount into a viewport
				// fraction.
				shakeCamera.shakeDelta /= (float)Screen.width;
			}
			else
			{
				shakeCamera.shakeDelta /= (float)Screen.height;
			}
		}
	}
}
