using UnityEngine;


/// <summary>
/// Sets a fixed x scale and a y scale that grows with screen width over height.
/// </summary>
public class GuiTextureAspectRatio : MonoBehaviour
{
   
    //stored transform reference
    private Transform myTrans;
    //temporary variable to store each frame
    private float widthHeightRatio;

// Adjust these values to your needs
    public Vector2 scaleOnRatio1 = new Vector2(0.1f,0.1f);
    
    // Use this for initialization
    void Start () 
    {
        //local stored reference
        myTrans = transform;
        
        SetScale();
    }
    
    void SetScale () 
    {
            
        //Width/Height calculation
        widthHeightRatio =  (float)Screen.width / Screen.height;
        
        //Set new scale to be aspect ratio by 'scaleOnRatio' , and standard Y scale dependant on that ratio too 
        myTrans.localScale = new Vector3 (scaleOnRatio1.x , widthHeightRatio * scaleOnRatio1.y , 1f);
        
    }
}
