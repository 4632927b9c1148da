using UnityEngine;

public class AssetBundleData
{
    public string md5;
    /// <summary>
    /// The bundle's file name, "&lt;asName&gt;.assetbundle".
    /// </summary>
    public string assetBundleName;
}
