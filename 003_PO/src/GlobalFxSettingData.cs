/*
 * Holds tuned settings for death effects as a ScriptableObject asset: a list of dissolve profiles,
 * a list of knockback profiles and a forced dead-type override. GetDeadKnockbackData picks a
 * knockback profile and may redirect it at random to another one. Each knockback profile carries a
 * dissolve index, and GetData looks up dissolve profiles by index with fallbacks. The timing
 * helpers divide clip length by animation speed to turn it into playback seconds.
 */
using UnityEngine;
using System.Collections.Generic;

//속성선택시 효과 설정 데이터
[CreateAssetMenu(fileName = "Data", menuName = "GlobalFxSettingData", order = 1)]
public class GlobalFxSettingData : ScriptableObject
{

	[System.Serializable]
	public class DissolveSettingData
	{
		public string m_description = "";
		[HideInInspector]
		public int i;
		public AnimationCurve m_disolveCurve;
		public float m_dissolveIntensity = 2f;
		public float m_dissolveSpeed = 1f;
		public Color m_dissolveColor1;
		public Color m_dissolveColor2;
		public Color m_dissolveColor3;
		public Color m_dissolveColor4;
		[Range(0f, 1f)]
		public float m_dissolveStartAniTime = 1f; //애니메이션 몇퍼세트 연주된후 시작할건지.
		public float m_dissolveStartDelay = 1f; //디졸브 연출 몇초 텀후 시작할건지.
		public string m_fxFileName;
		[Range(0.1f, 2f)]
		public float m_animationSpeed = 1f; //애니메이션 속도
		public bool m_root;

		/// <summary>
		/// Speed scales the time axis, so at speed 2 the curve reaches its t=1 key after 0.5
		/// seconds.
		/// </summary>
		public float GetDissolveValue(float vtime)
		{
			return m_disolveCurve.Evaluate(m_dissolveSpeed * vtime);
		}

		/// <summary>
		/// Clip length is scaled by playback speed first, then the fraction and delay are applied:
		/// length 2, speed 1, fraction 0.5 and delay 1 give 2.
		/// </summary>
		public float GetDissolveStartTime(float v_anitime)
		{
			return ((v_anitime / m_animationSpeed) * m_dissolveStartAniTime) + m_dissolveStartDelay;
		}

		public float GetDisappeartime(float v_anitime)
		{
			// Below 0.05 the 1/speed tail would be 20 seconds or more, so only the scaled clip
			// length is used.
			if (m_dissolveSpeed < 0.05f)
			{
				return v_anitime / m_animationSpeed;
			}
			// This is the start time plus the full dissolve duration: with the example above and
			// speed 0.5, it is 2 + 2 = 4.
			return ((v_anitime / m_animationSpeed) * m_dissolveStartAniTime) + m_dissolveStartDelay + (1 / m_dissolveSpeed);
		}
	}

	[System.Serializable]
	public class DeadTypeForcedSetting
	{
		public bool m_OnOff;
		public int m_DeadTypeEnum = 7;
		public int m_ElementNumber;

		public bool GetOnOff()
		{
			return false;
		}

		public int GetDeadTypeEnum()
		{
			return m_DeadTypeEnum;
		}

		public int GetElementNumber()
		{
			return m_ElementNumber;
		}


	}

	[System.Serializable]
	public class DeadKnockbackSettingData
	{
		public string m_description = "";
		[HideInInspector]
		public int i;
		public AnimationCurve m_knockbackCurve;
		public AnimationCurve m_heightCurve;
		public float m_knockbackDist = 1.5f;
		public float m_knockbackTime = 0.3f;
		public string m_knockbackAniName = "KNOCKDOWN_start";
		[Range(0.1f, 2f)]
		public float m_animationSpeed = 1f; //애니메이션 속도
		public int m_DissolveTypeIndex;
		public List<int> m_RandomElementIndex; //속성별 넉백 랜덤 인덱스

		public float GetKnockbackValue(float vtime)
		{
			return m_knockbackCurve.Evaluate(vtime);
		}

		public float GetHeightCurveValue(float vtime)
		{
			if (m_heightCurve == null)
			{
				return 0;
			}
			return m_heightCurve.Evaluate(vtime);
		}

		public float GetKnockbackDist()
		{
			return m_knockbackDist;
		}

		public float GetKnockbackSpeed()
		{

			return m_knockbackTime;
		}

		public string GetKnockbackAniName()
		{
			return m_knockbackAniName;
		}

		public float GetKnockbackAniSpeed()
		{
			return m_animationSpeed;
		}

		public int GetDissolveTypeIndex()
		{
			return m_DissolveTypeIndex;
		}

		public float GetKnockbackStartTime(float v_anitime)
		{
			return v_anitime / m_animationSpeed;
		}
	}

	public DeadTypeForcedSetting m_deadTypeForcedSetting;

	public List<DissolveSettingData> m_dissolveSettingData;

	public List<DeadKnockbackSettingData> m_knockbackSettingData;

	//Getters==========================
	public DeadTypeForcedSetting GetDeadTypeForcedSetting()
	{
		return m_deadTypeForcedSetting;
	}

	/// <summary>
	/// An empty list yields null, and any out-of-range index, including a negative one, falls back
	/// to the first entry.
	/// </summary>
	public DissolveSettingData GetData(int index)
	{
		if (m_dissolveSettingData.Count == 0)
		{ //데이터 없을시에
			return null;
		}

		if (index < 0 || index >= m_dissolveSettingData.Count)
		{ //인덱스 넘어갈시 0번인덱스리턴
			return m_dissolveSettingData[0];
		}

		return m_dissolveSettingData[index];
	}

	public DeadKnockbackSettingData GetDeadKnockbackData(int idx = 0)
	{
		if (m_deadTypeForcedSetting.GetOnOff() && m_deadTypeForcedSetting.GetDeadTypeEnum() == 3)
		{
			idx = m_deadTypeForcedSetting.GetElementNumber();
		}
		if (m_knockbackSettingData[idx].m_RandomElementIndex != null && m_knockbackSettingData[idx].m_RandomElementIndex.Count > 0)
		{ //랜덤 적용
			// The int overload excludes the upper bound, so with three entries the result is -1 to
			// 2. A result of -1, one chance in four, keeps the current profile.
			int randomIndex = UnityEngine.Random.Range(-1, m_knockbackSettingData[idx].m_RandomElementIndex.Count);
			if (randomIndex != -1)
			{
				// The redirected index is used as is, with no second random pass.
				idx = m_knockbackSettingData[idx].m_RandomElementIndex[randomIndex];
			}
		}
		return m_knockbackSettingData[idx];
	}

	public int GetDeadKnockbackDataCount()
	{
		return m_knockbackSettingData.Count;
	}


	public float GetDisappeartime(float v_anitime)
	{
		// 0.5 is the floor and also the result for an empty list, and each entry's own end time is
		// compared against it.
		float returnfloat = 0.5f;
		//각 CG가 사라지는 시간 계산후 가장 큰 값 리턴 
		for (int i = 0; i < m_dissolveSettingData.Count; i++)
		{
			if (m_dissolveSettingData[i] != null)
			{
				float tdissappeartime = m_dissolveSettingData[i].GetDisappeartime(v_anitime);
				returnfloat = Mathf.Max(returnfloat, tdissappeartime);
			}
		}
		return returnfloat;
	}

}
