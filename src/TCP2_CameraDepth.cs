/*
 * Keeps the attached camera's depth texture flag in step with RenderDepth, including in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof (Camera))]
public class TCP2_CameraDepth : MonoBehaviour
{
	//Control depth texture rendering for the current camera
	public bool RenderDepth = true;

	void OnEnable()
	{
		SetCameraDepth();
	}

	void OnValidate ()
	{
		SetCameraDepth();
	}

	void SetCameraDepth()
	{
		Camera cam = GetComponent<Camera>();

		// Only the Depth bit changes, and other depthTextureMode flags are kept.
		if(RenderDepth)
			cam.depthTextureMode |= DepthTextureMode.Depth;
		else
			cam.depthTextureMode &= ~DepthTextureMode.Depth;
	}
}
