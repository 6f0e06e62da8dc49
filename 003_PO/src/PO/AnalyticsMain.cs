/*
 * Builds a SingularMain module in Awake and exposes it as SingularModule. Init forwards to that
 * module, so it must come after Awake, while SendLevelUpEvent sends through whichever module the
 * caller passes.
 */
using UnityEngine;

namespace PO
{
public class AnalyticsMain : SingletonMB<AnalyticsMain>
{
	public AnalyticsModule SingularModule { get; private set; }

	public void Awake()
	{
		AnalyticsModule singularModule	= new SingularMain();
		this.SingularModule				= singularModule;
	}

	public void Init()
	{
		this.SingularModule.Init();
	}

	public void SendLevelUpEvent( AnalyticsModule module, PParam3.PParamData_One._ID_Hero heroID, int level )
	{
		// Hero IDs outside the four mapped cases keep the "invalid" key, and the level is sent as
		// its decimal string.
		string key						= "invalid";
		
		switch( heroID )
		{
			case PParam3.PParamData_One._ID_Hero.H_Warrior		: key 	= "warrior";  break;
			case PParam3.PParamData_One._ID_Hero.H_Assassin		: key 	= "Assassin"; break;
			case PParam3.PParamData_One._ID_Hero.H_Mage			: key 	= "Mage"	; break;
			case PParam3.PParamData_One._ID_Hero.H_Gunslinger	: key 	= "Gunslinger"; break;
		}
        module.SendEvent(key, level.ToString(), "Talion_CN_LVUP");
	}
}
}
