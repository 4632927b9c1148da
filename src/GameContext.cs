using System;
using UnityEngine;
using jalriNor.Cs;

public class GameContext : Singleton<GameContext>
{
    public static bool SHOW_ADS;
    public static string sEasterKey;
    public void Prepare() { throw new NotImplementedException(); }
    public T GetKvPref<T>(string key, T defaultValue = default(T)) { throw new NotImplementedException(); }
    public void SetKvPref<T>(string key, T value) { throw new NotImplementedException(); }
    public void SetKv<T>(string key, T value) { throw new NotImplementedException(); }
    public void RegisterKvListener<T>(string key, KvListener<T> listener) { throw new NotImplementedException(); }
    public void UnregisterKvListener<T>(string key, KvListener<T> listener) { throw new NotImplementedException(); }
    public bool setting_music;
    public bool setting_sound;
    public bool setting_blood;
    public bool setting_notify;
    public int damage_max;
    public int reload_max;
    public int zoom_max;
    public int stability_max;
    public int cart_max;
    public string txt_rate_content;
    public string txt_recommend_weapon_title;
    public string txt_recommend_weapon_content;
    public string txt_missionunlock_assault;
    public string txt_missionunlock_daily;
    public string txt_missionunlock_pistol;
    public string txt_missionunlock_bop;
    public int og_headshot_count;
    public int st_time_played;
    public int st_game_day;
    public int st_current_level;
    public int st_mission_complete;
    public int st_bucks_earned;
    public int st_weapon_upgrade;
    public int st_powerup_purchase;
    public int st_headshot_total;
    public int st_sniper_killed;
    public int st_assault_killed;
    public int st_pistol_killed;
    public int st_quick_killed;
    public int st_easter_event1_complete;
    public int st_easter_event2_complete;
    public bool st_first_dailyreward;
    public bool daily_mission_complete;
    public delegate void KvListener<T>(string key, T oldValue, T newValue, params object[] messages);
}
