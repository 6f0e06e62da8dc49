using UnityEngine;

namespace PO
{
	/// <summary>
	/// The colour grading step of PoPostFx: available when its model (PoPostFxData._colorGrading) is
	/// on, it keeps the model's curves cached and hands the model's settings to the material of the
	/// pass that draws it (bloom or depth of field).
	/// </summary>
	public class PoColorGradingComponent : PoPostFxComponent
	{
		/// <summary>
		/// Property ids are looked up once per type, not by name on every material update.
		/// </summary>
		static class Uniforms
		{
			internal static readonly int _Basic = Shader.PropertyToID("_ColorGrading_Basic");
			internal static readonly int _Saturation = Shader.PropertyToID("_ColorGrading_SaturationContrast");
			internal static readonly int _MixerRed = Shader.PropertyToID("_ColorGrading_ChannelMixerRed");
			internal static readonly int _MixerGreen = Shader.PropertyToID("_ColorGrading_ChannelMixerGreen");
			internal static readonly int _MixerBlue = Shader.PropertyToID("_ColorGrading_ChannelMixerBlue");
			internal static readonly int _Tonemap1 = Shader.PropertyToID("_ColorGrading_Tonemap1");
			internal static readonly int _Tonemap2 = Shader.PropertyToID("_ColorGrading_Tonemap2");
		}

		public override bool CheckAvailablity()
		{
			if (m_context.m_data._colorGrading.enabled)
			{
				// Even with the model on, the step stays off on a device IsSupportDevice rejects.
				m_availablity = IsSupportDevice();
			}
			else
			{
				m_availablity = false;
			}
			return m_availablity;
		}

		public override void UpdateContext()
		{
			if (m_context == null)
				return;
			ColorGrading.CurvesSettings curves = m_context.m_data._colorGrading.curves;
			_cache(curves.master);
			_cache(curves.red);
			_cache(curves.green);
			_cache(curves.blue);
			_cache(curves.hueVShue);
			_cache(curves.hueVSsat);
			_cache(curves.satVSsat);
			_cache(curves.lumVSsat);
		}

		static void _cache(ColorGrading.ColorGradingCurve curve)
		{
			// A curve setting or its inner curve may be null; those are skipped, not cached.
			if (curve != null && curve.curve != null)
				curve.Cache();
		}

		public void UpdateMaterialShaderParameters(Material v_mat)
		{
			// Without a context or a material nothing is set, and the material keeps its earlier
			// values.
			if (m_context == null || v_mat == null)
				return;

			ColorGrading grading = m_context.m_data._colorGrading;
			v_mat.SetVector(Uniforms._Basic, new Vector4(grading.basic.postExposure, grading.basic.temperature, grading.basic.tint, grading.basic.hueShift));
			// Only saturation and contrast are sent; z and w carry nothing and are set to 0.
			v_mat.SetVector(Uniforms._Saturation, new Vector4(grading.basic.saturation, grading.basic.contrast, 0f, 0f));
			v_mat.SetVector(Uniforms._MixerRed, grading.channelMixer.red);
			v_mat.SetVector(Uniforms._MixerGreen, grading.channelMixer.green);
			v_mat.SetVector(Uniforms._MixerBlue, grading.channelMixer.blue);
			v_mat.SetVector(Uniforms._Tonemap1, new Vector4(grading.tonemapping.neutralBlackIn, grading.tonemapping.neutralWhiteIn, grading.tonemapping.neutralBlackOut, grading.tonemapping.neutralWhiteOut));
			// White level and clip fill x and y; z and w are set to 0.
			v_mat.SetVector(Uniforms._Tonemap2, new Vector4(grading.tonemapping.neutralWhiteLevel, grading.tonemapping.neutralWhiteClip, 0f, 0f));
		}
	}
}
