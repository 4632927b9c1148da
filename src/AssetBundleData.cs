using UnityEngine;

public class AssetBundleData
{
    public string md5;
    public string assetBundleName;
}
