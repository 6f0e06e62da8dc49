/*
 * Extends the hive PlayerInfo with QY role and server string fields, a Dev marker and a profile
 * image handle. The parameterless constructor builds a Dev account from the device identifier and
 * Main.LoginAuthKey. The second constructor copies identity from a signed-in PlayerInfo, then runs
 * a one-frame coroutine that reports profile image loading as complete. SetQYRoleInfo later
 * replaces the role fields from server data, and destroy releases the texture before the object is
 * dropped.
 */
using hive;
using static hive.AuthV4;
using UnityEngine;

namespace PO {
	using System.Collections;
	using System.Collections.Generic;
	using JsonFx.Json;
	using Newtonsoft.Json;

public class HivePlayerInfo : PlayerInfo {
	public string QY_ServerId {
	    get;
	    private set;
	}
	public string QY_ServerName {
	    get;
	    private set;
	}
	public string QY_CreateRoleTime {
	    get;
	    private set;
	}
	public string QY_RoleUpLevelTime {
	    get;
	    private set;
	}
	public string QY_Balance {
	    get;
	    private set;
	}
	public string QY_NoticeURL {
	    get;
	    private set;
	}
    public string QY_PartyName {
	    get;
	    private set;
    }
    
    public string QY_RoleId {
	    get;
	    private set;
    }
    public string QY_RoleName {
	    get;
	    private set;
    }
    public string QY_RoleLevel {
	    get;
	    private set;
    }

	public enum QYInfoType
	{
		CHARACTER_CREATE = 0,
		CHARACTER_ENTER = 1,
		CHARACTER_LEVELUP = 2,
	}
    
    public bool Dev {
	    get;
	    private set;
    }
    
    public Texture2D ProfileImage {
	    get;
	    private set;
    }
    public string playerImageUrl_Converted {
	    get;
	    private set;
    }

    public string playerIDText { get; set; }
    
    /// <summary>
    /// Builds a Dev account: the QY fields get fixed text with level and balance "0" and both times
    /// "10", did is the device's unique identifier, and playerIDText is Main.LoginAuthKey.
    /// </summary>
    public HivePlayerInfo() {
        Dev = true;
        QY_RoleId = "PELLANIX Dev Account ID";
        QY_RoleName = "PELLANIX Dev Account Name";
        QY_RoleLevel = 0.ToString();
        QY_ServerId = "PELLANIX Dev Server ID";
        QY_ServerName = "PELLANIX Dev Server Name";
        QY_CreateRoleTime = 10.ToString();
        QY_RoleUpLevelTime = 10.ToString();
        QY_Balance = 0.ToString();
        QY_PartyName = "PELLANIX Dev Party Name";
        QY_NoticeURL = "notice url";
        
		did = DeviceID.GetDeviceUniqueIdentifier();
		playerIDText = Main.LoginAuthKey;
    }

    /// <summary>
    /// Sets Dev false and the same kind of fixed QY values; with a null info no identity is copied
    /// and the completion callback is never called.
    /// </summary>
    public HivePlayerInfo(PlayerInfo info, System.Action profile_image_load_completed_callback) {
        Dev = false;
        QY_RoleId = "PELLANIX Shipping Account ID";
        QY_RoleName = "PELLANIX Shipping Account Name";
        QY_RoleLevel = 0.ToString();
        QY_ServerId = "PELLANIX Shipping Server ID";
        QY_ServerName = "PELLANIX Shipping Server Name";
        QY_CreateRoleTime = 10.ToString();
        QY_RoleUpLevelTime = 10.ToString();
        QY_Balance = 0.ToString();
        QY_PartyName = "PELLANIX Shipping Party Name";
        QY_NoticeURL = "notice url";

        if (info != null) {
            playerId = info.playerId;
            // playerIDText becomes the decimal text of playerId rather than the auth key that Dev
            // accounts use.
            playerIDText = info.playerId.ToString();
            playerToken = info.playerToken;
            did = info.did;

			// Called only after the identity fields have been copied from info.
			Main.SentryInfoUpdate();

            _loadProfileImage(profile_image_load_completed_callback);
        }
    }

    /// <summary>
    /// False when there is no provider map; otherwise true when the provider has an entry.
    /// </summary>
    public bool isSigned(hive.AuthV4.ProviderType provider) {
        if (providerInfoData == null) {
            return false;
        }

        return providerInfoData.ContainsKey(provider);
    }

    /// <summary>
    /// A Dev account always counts as a guest; otherwise a guest is one with no provider map or an
    /// empty one.
    /// </summary>
    public bool isGuest() {
        if (Dev) {
            return true;
        }

        if (providerInfoData == null) {
            return true;
        }

        return providerInfoData.Count == 0;
    }

    /// <summary>
    /// Destroys the texture immediately and nulls it, so a second call does nothing.
    /// </summary>
    public void destroy() {
        if (ProfileImage != null) {
            Object.DestroyImmediate(ProfileImage);
            ProfileImage = null;
        }
    }

    /// <summary>
    /// The coroutine runs on the CoroutineDelegate singleton, so it is tied to that object's
    /// lifetime and not to this player info.
    /// </summary>
    private void _loadProfileImage(System.Action profile_image_load_completed_callback) {
        HideSingletonMB<CoroutineDelegate>.Instance.StartCoroutine(_downloadProfileTexture(profile_image_load_completed_callback));
    }

    /// <summary>
    /// Waits one frame, then invokes the callback if it is not null.
    /// </summary>
    private IEnumerator _downloadProfileTexture(System.Action profile_image_load_completed_callback) {
            yield return null;

        if (profile_image_load_completed_callback != null) {
            profile_image_load_completed_callback();
        }
    }

    /// <summary>
    /// Role ID and name come from the account's current hero; every other field is taken from
    /// chPayRoleInfo, with numbers stored in their string form.
    /// </summary>
    public void SetQYRoleInfo(Shared.CH_PayRoleInfo chPayRoleInfo)
    {
        QY_RoleId = Singleton<Account>.Instance.CurrentHeroData.HIDX.ToString();
        QY_RoleName = Singleton<Account>.Instance.CurrentHeroData.HeroName;
        QY_RoleLevel = chPayRoleInfo.Level.ToString();
        QY_ServerId = chPayRoleInfo.ServerID.ToString();
        QY_ServerName = chPayRoleInfo.ServerName;
        QY_CreateRoleTime = chPayRoleInfo.CreateHeroUnixTime.ToString();
        QY_RoleUpLevelTime = chPayRoleInfo.HeroLevelUpUnixTime.ToString();
        QY_Balance = chPayRoleInfo.RemainDia.ToString();
        QY_NoticeURL = chPayRoleInfo.PayNoticeURL;
        QY_PartyName = chPayRoleInfo.PartyName;
    }
    /// <summary>
    /// Works like the other overload, but the caller supplies the role ID and name instead of
    /// reading them from the current hero.
    /// </summary>
    public void SetQYRoleInfo(SharedWeb.ResCNPayRoleInfo cnPayRoleInfo, long hIdx, string heroName)
    {
        QY_RoleId = hIdx.ToString();
        QY_RoleName = heroName;
        QY_RoleLevel = cnPayRoleInfo.Level.ToString();
        QY_ServerId = cnPayRoleInfo.ServerID.ToString();
        QY_ServerName = cnPayRoleInfo.ServerName;
        QY_CreateRoleTime = cnPayRoleInfo.CreateHeroUnixTime.ToString();
        QY_RoleUpLevelTime = cnPayRoleInfo.HeroLevelUpUnixTime.ToString();
        QY_Balance = cnPayRoleInfo.RemainDia.ToString();
        QY_NoticeURL = cnPayRoleInfo.PayNoticeURL;
        QY_PartyName = cnPayRoleInfo.PartyName;
    }
	}
}
