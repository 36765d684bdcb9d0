/*
 * Changes this camera's near clip plane every frame to suit the quad's height, but only when the
 * stored Scene preference is 1; the higher the quad flies, the larger the near distance.
 */
using UnityEngine;

public class Camera_Near_Distance : MonoBehaviour
{
public Transform quad_c;

int scene_selected;	



// Use this for initialization
void Start () {
scene_selected=PlayerPrefs.GetInt("Scene");
}

// Update is called once per frame
void Update () {
// Example: a quad at y = 75 gets a near plane of 1, at y = 30 gets 0.3, at y = 150 gets 10, and at
// y = 5 falls through to 0.04.
if(scene_selected==1)
{
if((quad_c.position.y > 10)&&(quad_c.position.y < 50))
transform.GetComponent<Camera>().nearClipPlane=0.3f;
else if((quad_c.position.y > 50)&&(quad_c.position.y < 100))
transform.GetComponent<Camera>().nearClipPlane=1;
else if(quad_c.position.y > 100)
transform.GetComponent<Camera>().nearClipPlane=10;
else

transform.GetComponent<Camera>().nearClipPlane=0.04f;
}
}
}
