/*
 * Merges every SkinnedMeshRenderer under a source transform into one skinned mesh on a destination
 * object, with one material and one packed texture atlas. Combine walks the renderers once. For
 * each one it collects a CombineInstance per submesh, a UV array per instance, one texture, and
 * the renderer's bones remapped by name onto transforms under the source. Source objects other
 * than this one are then destroyed. The collected parts go into a new mesh, the textures are
 * packed, and each stored UV array is rescaled into its texture's atlas rect in the order the
 * instances were added.
 */
using UnityEngine;
using System.Collections.Generic;
using jalriNor.Lang;

public class CombineSkinnedMesh : MonoBehaviour {


    /// <summary>
    /// 要合并的根节点
    /// </summary>
    public Transform srcTrans;
    /// <summary>
    /// 要输出的根节点
    /// </summary>
	public Transform dstTrans;
    /// <summary>
    /// 是否生成meap
    /// </summary>
	public bool mimap;
    /// <summary>
    /// 贴图宽
    /// </summary>
	public int atlasWidth = 512;
    /// <summary>
    /// 贴图高
    /// </summary>
	public int atlasHeight = 512;
    /// <summary>
    /// 贴图格式
    /// </summary>
	public TextureFormat atlasFormat = TextureFormat.ETC_RGB4;
	

	/// <summary>
	/// Falls back to this object for whichever root was left unassigned, so the parameterless
	/// Combine works without setup.
	/// </summary>
	void Awake () {
        if (srcTrans == null) {
            srcTrans = transform;
        }
        if (dstTrans == null) {
            dstTrans = transform;
        }
	}
	

	public Transform Combine () {
		return Combine (srcTrans,dstTrans);
	}

    public Transform Combine(Transform src, Transform dst) {
        
        var combine = new List<CombineInstance>();
        // Copied from the first renderer's material, so later renderers' materials only contribute
        // their main textures.
        Material dstMat = null;
        //获取当前所有的骨骼节点
        List<Transform> bones = new List<Transform>();
        Transform[] allTrans = src.GetComponentsInChildren<Transform>();
        List<Texture2D> texs = new List<Texture2D>();
        //暂缓所有UV
        List<Vector2[]> uvs = new List<Vector2[]>();
        // Parallel to uvs: for each entry, the index into texs of the texture that UV array must
        // be mapped into.
        List<int> uvRects = new List<int>();

        // Vertex count summed over every instance, which sizes the final UV array.
        int total = 0;

        foreach (SkinnedMeshRenderer smr in src.GetComponentsInChildren<SkinnedMeshRenderer>()) {
            //第一材质为基质
            if (dstMat == null)
            {
                dstMat = GameObject.Instantiate(smr.sharedMaterial) as Material;
                dstMat.shader = Shader.Find("Mobile/Diffuse");
            }
            //从当前所有的SkinnedMeshRenderer中收集CombineInstance
            for (int si = 0; si < smr.sharedMesh.subMeshCount; ++si)
            {
                CombineInstance ci = new CombineInstance();
                ci.mesh = smr.sharedMesh;
                ci.subMeshIndex = si;
                combine.Add(ci);
                //收集UV
                // Each instance brings the whole mesh's vertices, so its UVs are taken once per
                // instance and mapped into this renderer's texture, the next one added below.
                uvs.Add(smr.sharedMesh.uv);
                uvRects.Add(texs.Count);
                total += smr.sharedMesh.uv.Length;
            }
            // A renderer without a texture is drawn white, so it packs a white one and each
            // renderer keeps its own rect.
            if (smr.sharedMaterial.mainTexture != null)
            {
                //收集纹理
                texs.Add(smr.renderer.sharedMaterial.mainTexture as Texture2D);
            }
            else
            {
                texs.Add(Texture2D.whiteTexture);
            }
            //获取骨骼节点
            for (var j = 0; j < smr.bones.Length; ++j)
            {
                var tempBone = smr.bones[j];
                //遍历寻找相同名称的骨骼
                for (int i = 0; i < allTrans.Length; i++)
                {
                    var trans = allTrans[i];
                    if (trans.name != tempBone.name)
                    {
                        continue;
                    }
                    bones.Add(trans);
                    break;
                }
            }
            // Every original renderer object except the one holding this component is destroyed.
            if (smr.gameObject != gameObject)
            {
                Destroy(smr.gameObject);
            }
        }
  

        //将上面收集的信息加入到新的SkinnedMeshRenderer
        var dstSmr = dst.gameObject.GetComponent<SkinnedMeshRenderer>();
        if (!dstSmr)
        {
            dstSmr = dst.gameObject.AddComponent<SkinnedMeshRenderer>();
        }
        dstSmr.sharedMesh = new Mesh();
        // Merging submeshes yields a single submesh for the one material; with matrices off, each
        // mesh's vertices are taken in its own local space, ignoring the renderers' transforms.
        dstSmr.sharedMesh.CombineMeshes(combine.ToArray(), true, false);//将收集的CombineInstance加入到Mesh
        dstSmr.bones = bones.ToArray();//骨骼
        dstSmr.material = dstMat;//材质

        //将所有纹理打包
        Texture2D tex = new Texture2D(atlasWidth, atlasHeight, atlasFormat, mimap);
        //这里打包出来的依然是个Texture2D,Rect[]只是Texture2D贴图时候字的偏移
        var rects = tex.PackTextures(texs.ToArray(), 0, 1024);
        //当纹理打包后重新计算之前收集的UV
        Vector2[] newUvs = new Vector2[total];
        int offset = 0;
        for (int u = 0; u < uvs.Count; u++)
        {
            for (int i = 0; i < uvs[u].Length; i++)
            {
                Vector2 t = uvs[u][i];
                // Each UV is remapped into its atlas rect: with a rect xMin 0.5 and xMax 1, u 0.5
                // becomes 0.75; Mathf.Lerp clamps, so UVs outside 0–1 land on the rect edge.
                newUvs[offset].x = Mathf.Lerp(rects[uvRects[u]].xMin, rects[uvRects[u]].xMax, t.x);
                newUvs[offset++].y = Mathf.Lerp(rects[uvRects[u]].yMin, rects[uvRects[u]].yMax, t.y);
            }
        }
        //将最后生成的合并后的贴图加入到SkinnedMeshRenderer
        dstSmr.material.mainTexture = tex;
        dstSmr.sharedMesh.uv = newUvs;
        dstSmr.sharedMesh.Optimize();
        return dst;
    }
}
