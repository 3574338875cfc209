/*
 * Slides a highlight across a material by moving the position part of its _OffsetScale vector from
 * startPositionUV to endPositionUV over duration seconds, but only when the shader is one of the
 * two listed. Start or Reset set the pass count, Update advances time and restarts passes, and
 * updateShaderParams writes the interpolated position. A delay can come before the first pass and,
 * with applyDelayToRepeats set, before each repeat.
 */
using UnityEngine;

public class TiledSpecularTexMover : MonoBehaviour
{
	public Material myMaterial;	
	public float numRepeats = 0;
	public bool repeatForever = false;
	public Vector2 startPositionUV;

	public Vector2 endPositionUV;		

	public float timeDelay = 0;
	public bool applyDelayToRepeats = false;

	public bool updateColorEveryFrame = false;
	
	public bool useMyMaterial = true;
	public float specularWidthUV = 0.5f;
	public float specularHeightUV = 1;
	public float duration = 1;
	
	public bool restartWhenEnable = true;
	public Color effectColor = Color.white;
	
	private static string[] UseShaderName = {"DALVEREX Shaders/Tiled Image Alpha Add",
												   "DALVEREX Shaders/Tiled Image Alpha Blending"};
	


	bool isEnabled;

	private Material controlMaterial
	{
		get
		{
			if(useMyMaterial)
				return renderer.material;
			else
				return myMaterial;
		}
	}

	bool initMaterial()
	{		
		if(useMyMaterial)
		{
			// Reading renderer.material gives this renderer its own material instance, and
			// myMaterial then refers to that instance.
			myMaterial = renderer.material;
			renderer.material = myMaterial;
		}
		Shader shader = myMaterial.shader;
		bool match = false;
		for(int i=0; i<UseShaderName.Length; i++)
		{
			if(shader.name == UseShaderName[i])
			{
				match = true;
				break;
			}
		}
		return match;
	}

	Vector4 rangeParam;

	float runTime;
	

	
	float loopCount;
	bool doDelay;

	public void Restart()
	{
		// z and w hold the highlight size and stay fixed; only x and y are animated.
		rangeParam = new Vector4(startPositionUV.x, startPositionUV.y,
											 specularWidthUV,specularHeightUV);
		
		
		runTime = 0;
		
		// Each pass counts itself off here. With numRepeats = 2, loopCount starts at 3, Start's
		// Restart makes it 2, and two more restarts bring it to 0, so three passes run.
		if(!repeatForever)
			loopCount--;
		
		if(!applyDelayToRepeats)
			doDelay = false;

	}
	void OnEnable()
	{
		if(restartWhenEnable)
			Restart();
	}
	public void Reset()
	{	
		loopCount = 1 + numRepeats;		
		Restart();	
		doDelay = true;
		updateShaderParams(0);
	}
	
	void Start()
	{																					
		isEnabled = initMaterial();		
		loopCount = 1 + numRepeats;		
		Restart();
		// This is set after Restart, so the first pass is always delayed whatever
		// applyDelayToRepeats says.
		doDelay = true;
		
		updateShaderParams(0);
	}

	void updateShaderParams(float t)
	{

		float alpha = t / duration;

		// Restart has already counted this pass off, so loopCount + 1 is what is left of the run:
		// a fraction of a pass stops the last one part way.
		if(loopCount < 0 && alpha > loopCount + 1)
			return;

		Vector2 controlUV = Vector2.Lerp(startPositionUV, endPositionUV, alpha);
		rangeParam.x = controlUV.x;
		rangeParam.y = controlUV.y;
							
		controlMaterial.SetVector("_OffsetScale", rangeParam);						
	}
	
	void Update()
	{	
		if(!isEnabled)
			return;
		float newRunTime = runTime + Time.deltaTime;
		
		float useTime;
		if(doDelay)
			useTime = newRunTime - timeDelay;
		else
			useTime = newRunTime;
		
		//change color first
		if(updateColorEveryFrame)
		{
			controlMaterial.color = effectColor;	
		}				

		if(useTime >= 0)
		{
			if(useTime <= duration)
			{						
				updateShaderParams( useTime );
				

			}
			else
			{				
				// Once loopCount reaches 0, the last pass is held at its end position every frame.
				if	(loopCount > 0)
				{
					Restart();
					newRunTime = 0;
										
				}
				else
				{					
					updateShaderParams( duration );
				}
			}
		}
		runTime = newRunTime;
		
	}

	
	
}
