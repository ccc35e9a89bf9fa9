/*
 * Runs the camera image through an antialiasing shader each frame, passing it a running time value
 * and the screen size, and copies the image unchanged when no shader is set; the material is made
 * on first use and destroyed when the component is disabled.
 */
using UnityEngine;
[ExecuteInEditMode]
[AddComponentMenu("Camera Filter Pack/Antialiasing/FXAA")]
public class CameraFilterPack_Antialiasing_FXAA : MonoBehaviour
{
    #region Variables
    public Shader SCShader;
    private Vector4 ScreenResolution;
    private float TimeX = 1.0f;
	private Material SCMaterial;
    #endregion
    #region Properties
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
        // Replaces any inspector-assigned shader with the one found by this name.
        SCShader = Shader.Find("CameraFilterPack/Antialiasing_FXAAFXAA");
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
        // Counts real seconds and wraps to 0 once past 100.
        TimeX+=Time.deltaTime;
        if (TimeX > 100)  TimeX = 0;
        material.SetFloat("_TimeX", TimeX);
        material.SetVector("_ScreenResolution", new Vector2(Screen.width, Screen.height));
        Graphics.Blit(sourceTexture, destTexture, material);
        }
        else
        {
            Graphics.Blit(sourceTexture, destTexture);
        }
    }
    void Update()
        {
           
        }
        void OnDisable ()
	{
		if(SCMaterial)
		{
			DestroyImmediate(SCMaterial);	
		}	
		
	}

}
