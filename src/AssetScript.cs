using UnityEngine;
using UnityEngine.UI;
#if UNITY_EDITOR
using UnityEditor;
#endif

[ExecuteInEditMode]
public class AssetScript : MonoBehaviour {

    [SerializeField]
    public Sprite[] setIcons;
    
    [SerializeField]
    public Texture2D[] imageSet;
    
}
