using UnityEngine;
using System.Collections;

[AddComponentMenu("Camera-Control/Smooth Follow C#")]
public class SmoothFollow : MonoBehaviour
{
    public static SmoothFollow ins;
    // The target we are following
    public Transform target;
    public Camera childCamera;
    // The distance in the x-z plane to the target
    public float distance = 10.0f;
    // the height we want the camera to be above the target
    public float height = 5.0f;
    public float heightDamping = 2.0f;
    public float rotationDamping = 3.0f;

    /// <summary>
    /// cam turns off the Camera component on this object 0.5 s after start; following still runs in
    /// LateUpdate.
    /// </summary>
    void Start()
    {
        ins = this;
        Invoke("cam", 0.5f);
    }

    public void ChangeCameraAngleTop()
    {
        height = 10;
    }

    public void ChangeCameraAngleNormal()
    {
        height = 3;
    }
    /// <summary>
    /// Adds 0.2 every 0.1 s until 15 is reached: from 10 that is 25 steps, about 2.5 s.
    /// </summary>
    public IEnumerator camerasssZoomOut()
    {
        while (distance < 15)
        {
            distance += 0.2f;
            yield return new WaitForSeconds(0.1f);
        }
    }
    /// <summary>
    /// Distance grows by 0.1 now plus 19 × 0.11 = 2.09 over 1.4 s, 2.19 in all. cameraDistanceIn
    /// removes only 2.09, so one out-and-in pair leaves distance 0.1 larger.
    /// </summary>
    public void cameraDistanceOut()
    {
        distance += 0.1f;
        Invoke("zoomOutDistance", 0);
        Invoke("zoomOutDistance", 0.1f);
        Invoke("zoomOutDistance", 0.2f);
        Invoke("zoomOutDistance", 0.25f);
        Invoke("zoomOutDistance", 0.3f);
        Invoke("zoomOutDistance", 0.35f);
        Invoke("zoomOutDistance", 0.4f);
        Invoke("zoomOutDistance", 0.5f);
        Invoke("zoomOutDistance", 0.55f);
        Invoke("zoomOutDistance", 0.6f);
        Invoke("zoomOutDistance", 0.7f);
        Invoke("zoomOutDistance", 0.75f);
        Invoke("zoomOutDistance", 0.8f);
        Invoke("zoomOutDistance", 0.9f);
        Invoke("zoomOutDistance", 1f);
        Invoke("zoomOutDistance", 1.1f);
        Invoke("zoomOutDistance", 1.2f);
        Invoke("zoomOutDistance", 1.3f);
        Invoke("zoomOutDistance", 1.4f);

    }
    public IEnumerator camerasssZoomIN()
    {
        while (distance > 11)
        {
            distance -= 0.2f;
            yield return new WaitForSeconds(0.1f);
        }
    }

    void zoomOutDistance()
    {
        distance += 0.11f;
        height = 3;
    }

 

    void zoomInDistance()
    {
        distance -= 0.11f;
        height = 4;
    }
    /// <summary>
    /// Each scheduled step subtracts 0.11 and sets height to 4.
    /// </summary>
    public void cameraDistanceIn()
    {
        Invoke("zoomInDistance", 0);
        Invoke("zoomInDistance", 0.1f);
        Invoke("zoomInDistance", 0.2f);
        Invoke("zoomInDistance", 0.25f);
        Invoke("zoomInDistance", 0.3f);
        Invoke("zoomInDistance", 0.35f);
        Invoke("zoomInDistance", 0.4f);
        Invoke("zoomInDistance", 0.5f);
        Invoke("zoomInDistance", 0.55f);
        Invoke("zoomInDistance", 0.6f);
        Invoke("zoomInDistance", 0.7f);
        Invoke("zoomInDistance", 0.75f);
        Invoke("zoomInDistance", 0.8f);
        Invoke("zoomInDistance", 0.9f);
        Invoke("zoomInDistance", 1f);
        Invoke("zoomInDistance", 1.1f);
        Invoke("zoomInDistance", 1.2f);
        Invoke("zoomInDistance", 1.3f);
        Invoke("zoomInDistance", 1.4f);

    }
    /// <summary>
    /// Lerps toward 65, past the stop value of 60, so the loop can end. Step size depends on the
    /// frame delta at each 0.1 s tick.
    /// </summary>
    public IEnumerator camerasssZoomOutFieldOfView()
    {
        while (childCamera.fieldOfView < 60)
        {
            childCamera.fieldOfView = Mathf.Lerp(childCamera.fieldOfView, 65, Time.smoothDeltaTime);
            yield return new WaitForSeconds(0.1f);
        }

    }

    public IEnumerator camerasssZoomInFieldOfView()
    {
        while (childCamera.fieldOfView > 55)
        {
            childCamera.fieldOfView = Mathf.Lerp(childCamera.fieldOfView, 50, Time.deltaTime);
            yield return new WaitForSeconds(0.1f);
        }
    }

    public void ChangeCameraDistanceZoomOut()
    {
        distance = 22;
    }
    public void ChangeCameraDistanceZoomIn()
    {
        distance = 12;
    }

    void LateUpdate()
    {

        // Early out if we don't have a target
        if (!target)
            return;


        // After a crash the camera holds its position and only turns to face the first child of
        // the target's parent's last child, which must exist.
        if (Motorcycle_Controller.crashed)
        {
            transform.LookAt(target.parent.GetChild(target.parent.childCount - 1).GetChild(0));
        }
        else
        {
            // Calculate the current rotation angles
            float wantedRotationAngle = target.eulerAngles.y;
            // Only the target's yaw is followed, so bike pitch and roll never swing the camera.
            // Height is damped, while the horizontal position snaps each frame. Example:
            // heightDamping 2 at deltaTime 0.016 closes 3.2% of the height gap per frame.
            float wantedHeight = target.position.y + height;

            float currentRotationAngle = transform.eulerAngles.y;
            float currentHeight = transform.position.y;

            // Damp the rotation around the y-axis
            currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

            // Damp the height
            currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

            // Convert the angle into a rotation
            Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

            // Set the position of the camera on the x-z plane to:
            // distance meters behind the target
            transform.position = target.position;
            transform.position -= currentRotation * Vector3.forward * distance;

            // Set the height of the camera
            transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);

            // Always look at the target
            transform.LookAt(target);
        }
    }

    void cam()
    {
        GetComponent<Camera>().enabled = false;
    }


}
