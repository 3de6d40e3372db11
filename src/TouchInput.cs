using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sits on the main camera and hands each touch to the object under it: OnTouchDown when the touch
/// begins, OnTouchStay while it stays or moves on the object, OnTouchUp when it ends, and
/// OnTouchExit to the object a touch was on in the last frame and has left, or was cancelled on.
/// </summary>
[RequireComponent(typeof(Camera))]
public class TouchInput : MonoBehaviour
{

    // The object each finger was on in the last frame.
    private Dictionary<int, GameObject> touched = new Dictionary<int, GameObject>();

    // Update is called once per frame
    void Update()
    {
        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch touch = Input.GetTouch(i);
            GameObject recipient = null;
            RaycastHit hit;
            if (Physics.Raycast(GetComponent<Camera>().ScreenPointToRay(touch.position), out hit))
            {
                recipient = hit.transform.gameObject;
            }

            GameObject last;
            if (touched.TryGetValue(touch.fingerId, out last) && last != null && last != recipient)
            {
                last.SendMessage("OnTouchExit", SendMessageOptions.DontRequireReceiver);
            }

            if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
            {
                touched.Remove(touch.fingerId);
            }
            else
            {
                touched[touch.fingerId] = recipient;
            }

            if (recipient == null)
            {
                continue;
            }

            if (touch.phase == TouchPhase.Began)
            {
                recipient.SendMessage("OnTouchDown", SendMessageOptions.DontRequireReceiver);
            }
            else if (touch.phase == TouchPhase.Ended)
            {
                recipient.SendMessage("OnTouchUp", SendMessageOptions.DontRequireReceiver);
            }
            else if (touch.phase == TouchPhase.Canceled)
            {
                recipient.SendMessage("OnTouchExit", SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                recipient.SendMessage("OnTouchStay", SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
