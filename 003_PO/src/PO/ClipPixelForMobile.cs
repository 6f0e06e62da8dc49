/*
 * Animates the shader float "_ClipAmount" on this object's renderer. Over clipTime seconds the
 * value follows curveTime, which is sampled from 0 to 1 and defaults to a linear curve.
 */
using UnityEngine;

namespace PO
{
	public class ClipPixelForMobile : MonoBehaviour
	{
		public Material clipMaterial;
		public AnimationCurve curveTime;
		public float clipTime = 1.0f;

		Renderer destRenderer;
		float clipAmount = 0;	
		float elapsedTime = 0;
		public bool testLoop = false;

		// Use this for initialization
		void Start()
		{
			if(curveTime == null || curveTime.keys.Length.Equals(0))
				curveTime = AnimationCurve.Linear(0, 0, 1, 1);
			
			destRenderer = GetComponent<Renderer>();
			if(null != destRenderer)
			{
				if(null == clipMaterial)
					clipMaterial = SingletonMB<ResourceManager>.Instance.Load("Materials/clippixel") as Material;
				destRenderer.material = clipMaterial;
				// Reading Renderer.material returns this renderer's own material instance.
				// SetFloat then changes only this object, not the shared asset.
				clipMaterial = destRenderer.material;
			}
			else
			{
				Logger.error("Not found particle renderer !!!!");
			}
		}
		
		// Update is called once per frame
		void Update()
		{		
			if(null == destRenderer ||
			   null == clipMaterial)
				return;
			
			// Stops once clipTime has passed. The last step can overshoot: with clipTime 1 and an
			// elapsed time of 0.98, a 0.05 frame samples the curve at 1.03.
			if(clipTime <= elapsedTime)
				return;
			
			elapsedTime += Time.deltaTime;
			clipAmount = curveTime.Evaluate(elapsedTime / clipTime);
			clipMaterial.SetFloat("_ClipAmount", clipAmount);
		}
	}
}
