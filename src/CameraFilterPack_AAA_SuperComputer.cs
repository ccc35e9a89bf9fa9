/*
 * Applies a full-screen shader effect to the camera image and keeps its settings in sync with a
 * set of static fields. Start and OnValidate copy the inspector values into the statics, and in
 * play mode Update copies the statics back into the instance fields, so any code that writes the
 * statics changes the effect on the next frame. Each frame, OnRenderImage passes those fields, a
 * running time value and the source size to the material and blits through it. The statics are
 * shared, so in play mode every instance of this component takes the same values.
 */
using UnityEngine;
[ExecuteInEditMode]
[AddComponentMenu("Camera Filter Pack/AAA/Super Computer")]
public class CameraFilterPack_AAA_SuperComputer : MonoBehaviour
{
    #region Variables
    public Shader SCShader;
    private Vector4 ScreenResolution;
    [Range(-20, 20)]
    public float ShapeFormula= 10.0f;
    [Range(0, 6)]
    public float Shape= 1.0f;
    [Range( 0f, 1f)]
    public float  _AlphaHexa= 1f;
    [Range(-4.0f, 4.0f)]
    public float _BorderSize = 1.0f;
    public Color _BorderColor= new Color(0f,0.2f,1f,1f);
    public float _SpotSize = 2.5f;
    public Vector2 center= new Vector2(0f, 0f);
    public float Radius= 0.77f;
    private float TimeX = 1.0f;
	private Material SCMaterial;
    /// <summary>
    /// Static mirrors of the instance settings, shared by every instance; Update copies them into
    /// the fields on each play-mode frame.
    /// </summary>
    public static float ChangeBorderSize = 1.0f;
    public static float ChangeSpotSize = 2.8f;
    public static Color ChangeBorderColor;
    public static Color ChangeHexaColor;
    public static float ChangeAlphaHexa= 1f;
    public static float ChangeValue;
    public static Vector2 Changecenter;
    public static float ChangeRadius;
       
    #endregion
    #region Properties
    /// <summary>
    /// Built once from whatever SCShader holds at first use and hidden from the scene and from
    /// saving; a later change to SCShader only takes effect after OnDisable destroys it and the
    /// next access rebuilds it.
    /// </summary>
    Material material
	{
		get
		{
			if(SCMaterial == null)
			{
				SCMaterial = new Material(SCShader);
				SCMaterial.hideFlags = HideFlags.HideAndDontSave;	
			}
			return SCMaterial;
		}
	}
	#endregion
    // Use this for initialization
    void Start()
    {
        Changecenter= center;
        ChangeRadius= Radius;
        ChangeValue= ShapeFormula;            
        ChangeAlphaHexa= _AlphaHexa;                
        ChangeBorderSize= _BorderSize;
        ChangeBorderColor= _BorderColor;
        ChangeSpotSize= _SpotSize;
        // The shader is looked up by name here, which replaces any shader assigned in the
        // inspector.
        SCShader = Shader.Find("CameraFilterPack/AAA_Super_Computer");
        if (!SystemInfo.supportsImageEffects)
        {
            enabled = false;
            return;
        }
    }

    // Called by the camera to apply the image effect
    void OnRenderImage ( RenderTexture sourceTexture , RenderTexture destTexture  ){
        if(SCShader != null)
        {        
        // Advances at a quarter of real time and wraps to 0 past 100; at 60 frames per second a
        // cycle takes about 400 seconds.
        TimeX+=Time.deltaTime/4;
        if (TimeX > 100)  TimeX = 0;
        material.SetFloat("_TimeX", TimeX);
        material.SetFloat("_Value", ShapeFormula);
        material.SetFloat("_Value2", Shape);
        material.SetFloat("_PositionX", center.x);
        material.SetFloat("_PositionY", center.y);
        material.SetFloat("_Radius", Radius);
        material.SetFloat("_BorderSize", _BorderSize);
        material.SetColor ("_BorderColor", _BorderColor);
        material.SetFloat("_AlphaHexa", _AlphaHexa);
        material.SetFloat("_SpotSize", _SpotSize);
        material.SetVector("_ScreenResolution", new   Vector4(sourceTexture.width,sourceTexture.height,0.0f,0.0f));                       
        Graphics.Blit(sourceTexture, destTexture, material);
        }
        else
        {
            Graphics.Blit(sourceTexture, destTexture);
        }
    }
    void OnValidate()
        {
            ChangeValue= ShapeFormula;            
            Changecenter= center;
            ChangeRadius= Radius;
            ChangeBorderSize= _BorderSize;
            ChangeBorderColor= _BorderColor;
            ChangeSpotSize= _SpotSize;
            ChangeAlphaHexa=_AlphaHexa;            
        }
    void Update()
        {
            if (Application.isPlaying)
            {                            
                ShapeFormula= ChangeValue;               
                center= Changecenter;
                Radius= ChangeRadius;
                _BorderSize= ChangeBorderSize;
                _BorderColor= ChangeBorderColor;
                _SpotSize= ChangeSpotSize;
                _AlphaHexa= ChangeAlphaHexa;
            }
        }
        void OnDisable ()
	{
		if(SCMaterial)
		{
			DestroyImmediate(SCMaterial);	
		}	
		
	}

}
