// Stand-in for the DynamicBone plug-in: SetupParticles records the rest pose of the bone chain under m_Root,
// InitTransforms puts it back; update and lateUpdate keep the chain at rest, as no spring physics is simulated.
// DynamicBone_ValueSetter holds a set of spring values for one kind of game and gives them to the bone.
using System.Collections.Generic;
using UnityEngine;

public class DynamicBone : MonoBehaviour
{
	public Transform m_Root;
	public float m_Damping = 0.1f;
	public float m_Elasticity = 0.1f;
	public float m_Stiffness = 0.1f;
	public float m_Inert = 0f;

	struct Rest
	{
		public Transform t;
		public Vector3 position;
		public Quaternion rotation;
	}

	readonly List<Rest> mRest = new List<Rest>();

	void Start() { SetupParticles(); }

	public void SetupParticles()
	{
		mRest.Clear();
		if (m_Root == null) return;
		foreach (Transform t in m_Root.GetComponentsInChildren<Transform>(true))
			mRest.Add(new Rest { t = t, position = t.localPosition, rotation = t.localRotation });
	}

	public void InitTransforms()
	{
		foreach (Rest r in mRest)
		{
			if (r.t == null) continue;
			r.t.localPosition = r.position;
			r.t.localRotation = r.rotation;
		}
	}

	public void update(float elapsedTime) { }

	public void lateUpdate(float elapsedTime) { InitTransforms(); }
}

public class DynamicBone_ValueSetter : MonoBehaviour
{
	public enum GameType { Type_1, Type_2 }

	public GameType gameType = GameType.Type_1;
	public float damping = 0.1f;
	public float elasticity = 0.1f;
	public float stiffness = 0.1f;
	public float inert = 0f;

	// Gives this set of values to the DynamicBone on the same object.
	public void ApplyValue()
	{
		DynamicBone bone = GetComponent<DynamicBone>();
		if (bone == null) return;
		bone.m_Damping = damping;
		bone.m_Elasticity = elasticity;
		bone.m_Stiffness = stiffness;
		bone.m_Inert = inert;
	}
}
