/*
 * Sets landscape orientation and stretches this object's x scale and x position by the screen
 * aspect divided by an 800 by 480 base aspect.
 */
using UnityEngine;
using EasyMobile;

public class Multires : MonoBehaviour
{
    private float x, y; //定义一个基础分辨率x y（标准分辨率）
    SpriteRenderer render;
    void Start()
    {
        //载入标准的分辨率
        x = 800;
        y = 480;
        float screenWidth = Screen.width;
        float screenHeight = Screen.height;
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        render = gameObject.GetComponent<SpriteRenderer>();

        float scalex = transform.localScale.x;

        // At 1920 by 1080, 480/800 times 1920/1080 gives about 1.067, so a scale of 1 becomes
        // 1.067.
        float scale_x = scalex * y / x * screenWidth / screenHeight;
            transform.localScale = new Vector3(scale_x, transform.localScale.y, transform.localScale.z);

        float scale_x1 = transform.localPosition.x * y / x * screenWidth / screenHeight;
            transform.localPosition = new Vector3(scale_x1, transform.localPosition.y, transform.localPosition.z);
    }
}
