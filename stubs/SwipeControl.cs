// Stand-in for the asset-store SwipeControl script (not part of this project): a small working
// replacement with the members ImageDisplay3 calls. A horizontal drag (mouse or touch) inside
// mouseRect, tested through matrix, moves the value by the drag distance over partWidth, clamped
// to 0..maxValue and snapped to a whole picture on release; smoothValue eases toward the value
// each frame; a click in an edge rect steps one picture.
using UnityEngine;

public class SwipeControl : MonoBehaviour
{
    public float partWidth;
    public int maxValue;
    public float smoothValue;
    public float currentValue;
    public float easing = 10;
    public Matrix4x4 matrix = Matrix4x4.identity;
    public Rect mouseRect;
    public Rect leftEdgeRectForClickSwitch;
    public Rect rightEdgeRectForClickSwitch;
    bool dragging;
    float dragStartX, dragStartValue;
    Vector2 pressPoint;

    public void SetMouseRect(Rect rect) { mouseRect = rect; }

    // The outer quarter of the picture rect on each side switches one picture on a click.
    public void CalculateEdgeRectsFromMouseRect(Rect rect)
    {
        leftEdgeRectForClickSwitch = new Rect(rect.x, rect.y, rect.width * 0.25f, rect.height);
        rightEdgeRectForClickSwitch = new Rect(rect.x + rect.width * 0.75f, rect.y, rect.width * 0.25f, rect.height);
    }

    public void Setup()
    {
        currentValue = Mathf.Clamp(Mathf.Round(currentValue), 0, maxValue);
        smoothValue = currentValue;
    }

    // A screen point (origin bottom left) in the matrix's GUI space.
    Vector2 ToMatrixSpace(Vector2 screen)
    {
        return matrix.inverse.MultiplyPoint3x4(new Vector3(screen.x, Screen.height - screen.y, 0));
    }

    void Update()
    {
        bool down = Input.touchCount > 0 ? Input.GetTouch(0).phase != TouchPhase.Ended && Input.GetTouch(0).phase != TouchPhase.Canceled : Input.GetMouseButton(0);
        Vector2 screen = Input.touchCount > 0 ? Input.GetTouch(0).position : (Vector2)Input.mousePosition;
        Vector2 p = ToMatrixSpace(screen);
        if (down && !dragging && mouseRect.Contains(p))
        {
            dragging = true;
            dragStartX = p.x;
            dragStartValue = currentValue;
            pressPoint = p;
        }
        else if (down && dragging)
        {
            currentValue = Mathf.Clamp(dragStartValue - (p.x - dragStartX) / partWidth, 0, maxValue);
        }
        else if (!down && dragging)
        {
            dragging = false;
            if (Mathf.Abs(p.x - pressPoint.x) < 2)
            {
                if (leftEdgeRectForClickSwitch.Contains(pressPoint)) currentValue = dragStartValue - 1;
                else if (rightEdgeRectForClickSwitch.Contains(pressPoint)) currentValue = dragStartValue + 1;
            }
            currentValue = Mathf.Clamp(Mathf.Round(currentValue), 0, maxValue);
        }
        smoothValue = Mathf.Lerp(smoothValue, currentValue, easing * Time.deltaTime);
        if (Mathf.Abs(smoothValue - currentValue) < 0.001f) smoothValue = currentValue;
    }
}
