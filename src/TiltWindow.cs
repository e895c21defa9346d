/*
 * Tilts this object toward the pointer. Each frame, the pointer's offset from the screen centre,
 * scaled to -1..1 per axis, is eased into mRot.
 */
using UnityEngine;

public class TiltWindow : MonoBehaviour 
{
    Transform mTrans;
    Quaternion mStart;
    public Vector2 range = new Vector2(5f, 3f);
    Vector2 mRot = Vector2.zero;

    // Use this for initialization
    void Start()
    {
        mTrans = transform;
        mStart = mTrans.localRotation;
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 mousePos = Input.mousePosition;

        float halfWidth = Screen.width * 0.5f;
        float halfHeight = Screen.height * 0.5f;
        float x = Mathf.Clamp((mousePos.x - halfWidth) / halfWidth, -1f, 1f);
        float y = Mathf.Clamp((mousePos.y - halfHeight) / halfHeight, -1f, 1f);
        mRot = Vector2.Lerp(mRot, new Vector2(x, y), Time.deltaTime * 5f);

        // Applied on top of the starting rotation: at the right edge, mRot.x tends to 1, turning 5
        // degrees about y with the default range.
        mTrans.localRotation = mStart * Quaternion.Euler(-mRot.y * range.y, mRot.x * range.x, 0f);
    }
}
