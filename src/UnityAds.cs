/*
 * Wraps Android video ads called through the current activity and limits how often each reward key
 * may be used. ShowUnityAds(key) records the key before showing, and the finish callback rewards
 * that key and raises its use count. That count lives in PlayerPrefs under the key's own name.
 * GetMaxCount sets each key's cap, IsKeyAvailable compares the cap with the stored count, and
 * Reset zeroes all three counts.
 */
using UnityEngine;

public class UnityAds : jalriNor.Unity.SingletonScript<UnityAds> {

	/// <summary>
	/// Cap value meaning no limit on uses.
	/// </summary>
	public static int UNLIMIT = -1;

	public const string TYPE_GOLD = "TYPE_GOLD";
	public const string TYPE_ENERGY = "TYPE_ENERGY";
	public const string TYPE_DOUBLE = "TYPE_DOUBLE";
	public string lastKey = string.Empty;

	public static void ShowUnityAds(){
		// Any exception from the Java call is logged and swallowed.
		try{
			AndroidJavaClass jClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jObject = jClass.GetStatic<AndroidJavaObject>("currentActivity");
			jObject.Call ("showUnityAds"); 
		}catch(System.Exception e){
			jalriNor.Devs.Logger.D(e);
		}
	}
	
	public static bool IsUnityAdsReady(){
		try{
			AndroidJavaClass jClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jObject = jClass.GetStatic<AndroidJavaObject>("currentActivity");
			return jObject.Call<bool>("isUnityAdsReady"); 
		}catch(System.Exception e){
			jalriNor.Devs.Logger.D(e);
		}
		// Reached only after an exception, so a failed call reads as not ready.
		return false;
	}


	public virtual void ShowUnityAds(string key){
		lastKey = key;
		ShowUnityAds();
	}
	
	public virtual void UnityAdsError(string str){}
	
	public virtual void UnityAdsFinish(string str){
		if(!string.IsNullOrEmpty(lastKey)) {
			Reward(lastKey);
			SetCurrentCount(lastKey,GetCurrentCount(lastKey) + 1);
		}
	}

	public virtual void UnityAdsReady(string str){}
	
	public virtual void UnityAdsStart(string str){}


	public bool IsKeyAvailable(string key){
		// Example: TYPE_ENERGY with cap 3 is available at counts 0 to 2 and not at 3; TYPE_GOLD
		// and unknown keys return UNLIMIT and are always available.
		if(GetMaxCount(key) > GetCurrentCount(key) || GetMaxCount(key) == UNLIMIT) {
			return true;
		}
		return false;
	}

	public int GetCurrentCount(string key){
		// A key never stored reads 0.
		return PlayerPrefs.GetInt (key);
	}
	public void SetCurrentCount(string key,int count){
		PlayerPrefs.SetInt (key, count);
	}

	public void Reward(string key){
		jalriNor.Excel.ItemInfo rewardInfo = GetReward(key);
		switch(key) {
		
		case TYPE_GOLD:
			GameData.Instance.UpdateItemInfo(rewardInfo.ID, rewardInfo.count,true);
			jalriNor.Cs.Singleton<jalriNor.Legion.DoodleLegion>.Instance.UINext<RewardState>("VIDEO REWARD", rewardInfo) ;
			break;
		case TYPE_ENERGY:
			GameData.Instance.UpdateItemInfo(rewardInfo.ID, rewardInfo.count,true);
			jalriNor.Cs.Singleton<jalriNor.Legion.DoodleLegion>.Instance.UINext<RewardState>("VIDEO REWARD", rewardInfo) ;
			break;
		case TYPE_DOUBLE:
			// The double reward overrides GetReward's values and grants the win state's
			// totalReward of item01, after calling HideDoubleReward on that state.
			NGUIManager.Instance.GetState<WinState>().HideDoubleReward();
			rewardInfo.ID = "item01";
			rewardInfo.count = NGUIManager.Instance.GetState<WinState>().totalReward;
			rewardInfo.icon = "UI/2_all_01.im_money";
			GameData.Instance.UpdateItemInfo(rewardInfo.ID, rewardInfo.count,true);
			jalriNor.Cs.Singleton<jalriNor.Legion.DoodleLegion>.Instance.UINext<RewardState>("VIDEO REWARD", rewardInfo) ;
			break;
		}
	}

	public jalriNor.Excel.ItemInfo GetReward(string key){
		// A key matching no case gets a fresh ItemInfo with its fields left at their defaults.
		jalriNor.Excel.ItemInfo rewardInfo = new jalriNor.Excel.ItemInfo ();
		switch(key) {
			
		case TYPE_GOLD:
			rewardInfo.name = "Gold";
			rewardInfo.icon = "UI/2_all_01.im_gold";
			rewardInfo.ID = "item02";
			rewardInfo.count = 1;
			break;
		case TYPE_ENERGY:
			rewardInfo.name = "Energy";
			rewardInfo.icon = "UI/2_all_01.im_energy";
			rewardInfo.ID = "item03";
			rewardInfo.count = 1;
			break;
		case TYPE_DOUBLE:
			rewardInfo.name = "Double Reward";
			rewardInfo.icon = string.Empty;
			rewardInfo.ID = TYPE_DOUBLE;
			rewardInfo.count = 1;
			break;
		}
		return rewardInfo;
	}


	public int GetMaxCount(string key){
		switch (key) {
		case TYPE_GOLD:
			return UNLIMIT;
		case TYPE_ENERGY:
			return 3;
		case TYPE_DOUBLE:
			return 1;
		}
		return UNLIMIT;
	}

	

	
	
	public void Reset(){
		SetCurrentCount (TYPE_GOLD,0);
		SetCurrentCount (TYPE_ENERGY,0);
		SetCurrentCount (TYPE_DOUBLE,0);
	}
}
