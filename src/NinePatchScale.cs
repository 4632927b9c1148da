/*
 * Sizes widget once at start to parentWidget minus the four insets; for example, width 200 with
 * left 10 and right 15 gives 175.
 */
using UnityEngine;

public class NinePatchScale : MonoBehaviour
{
    public int leftPx;
    public int rightPx;
    public int topPx;
    public int bottomPx;

    public UIWidget parentWidget;
    public UIWidget widget;

    // Use this for initialization
    void Start()
    {
        widget.width = parentWidget.width - leftPx - rightPx;

        widget.height = parentWidget.height - topPx - bottomPx;
    }

}
