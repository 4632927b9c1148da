using System;
using UnityEngine;

public class AssetBundleLoader
{
    public static AssetBundleLoader Instance { get; }
    public bool Exists(string asName) { throw new NotImplementedException(); }
    public bool Downloaded(string asName) { throw new NotImplementedException(); }
    public AssetBundleData GetAssetBundleData(string asName) { throw new NotImplementedException(); }
}
