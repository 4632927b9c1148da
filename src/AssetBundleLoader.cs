using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using jalriNor.Net;

/// <summary>
/// The known asset bundles, read from the manifest Resources/AssetBundles.txt (one line
/// "&lt;asName&gt; &lt;md5&gt;"); a bundle is downloaded when its file in DownloadManager.DIR has that md5.
/// </summary>
public class AssetBundleLoader
{
    public const string EXT = ".assetbundle";

    public static AssetBundleLoader Instance { get; } = new AssetBundleLoader();

    private readonly Dictionary<string, AssetBundleData> datas = new Dictionary<string, AssetBundleData>();

    private AssetBundleLoader()
    {
        foreach (string line in File.ReadAllLines(Application.dataPath + "/Resources/AssetBundles.txt"))
        {
            string[] prts = line.Split(' ');
            datas[prts[0]] = new AssetBundleData { assetBundleName = prts[0] + EXT, md5 = prts[1] };
        }
    }

    public bool Exists(string asName)
    {
        return datas.ContainsKey(asName);
    }

    /// <summary>
    /// Takes the bundle's name with or without ".assetbundle"; an unknown bundle is not downloaded.
    /// </summary>
    public bool Downloaded(string asName)
    {
        AssetBundleData data = GetAssetBundleData(asName.Replace(EXT, string.Empty));
        if (data == null) { return false; }
        string path = DownloadManager.DIR + data.assetBundleName;
        return File.Exists(path) && string.Equals(DownloadManager.Md5(path), data.md5, StringComparison.OrdinalIgnoreCase);
    }

    public AssetBundleData GetAssetBundleData(string asName)
    {
        AssetBundleData data;
        datas.TryGetValue(asName, out data);
        return data;
    }
}
