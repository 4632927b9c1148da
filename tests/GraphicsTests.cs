/*
 * Checks the rendering side of the game: menu preview render textures and their sizes, the gun
 * camera's follow and drag rotation, the playing scene's camera plane and background, outfit parts
 * merged into one skinned mesh, the tap effect and a behaviour tree's log. Each test starts the
 * game in process through World and drives it through Engine. Frames, drags and taps go through
 * Engine, and objects are looked up by name. Dispose resets the framework after each test, so
 * every test starts from its own fresh game.
 */
using System;
using System.IO;
using System.Linq;
using jalriNor.Cs;
using jalriNor.Legion;
using UnityEngine;
using Xunit;

/// <summary>
/// Graphics helpers, UI effects and the behaviour tree: their results on the stand-in's
/// objects in the game run in process, the behaviour tree's scene in the player.
/// </summary>
public class GraphicsTests : IDisposable
{
    /// <summary>
    /// xUnit disposes the class instance after each test, so this reset keeps state from one test
    /// out of the next.
    /// </summary>
    public void Dispose()
    {
        World.NewFramework();
    }

    /// <summary>
    /// Loads the Playing scene through the Loading scene for the first mission, then blocks until
    /// the game reports PlayingState, so callers can inspect the scene right away.
    /// </summary>
    static void ToPlaying()
    {
        DoodleLegion.Instance.SceneLoadAsync("Playing", "Loading", new PlayingSceneParam { missionInfo = GameData.Instance.GetMissionInfo("MissionInfo_01") });
        World.Until("PlayingState");
    }

    /// <summary>
    /// Compares by distance with a 0.001 tolerance, because positions come out of float transforms;
    /// the message shows both vectors when it fails.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True(Vector3.Distance(expected, actual) < 1e-3f, expected + " != " + actual);
    }

    [Fact]
    public void TheMenusPreviewsRenderAtTheScreensScaleAndTheGunCameraFollowsAndTurnsWithinItsRange()
    {
        World.StartGame();
        GunCamera gun = GunCamera.Instance;
        RenderTexture preview = gun.renderTexture;
        // 1152×648 keeps the 16:9 shape of 1280×720 at 0.9 of its size.
        Assert.Equal(new[] { 1152, 648 }, new[] { preview.width, preview.height });
        Assert.Same(preview, gun.renderCamera.targetTexture);
        GameObject picture = Engine.Find("weapontexture");
        Assert.Same(preview, picture.GetComponent<UITexture>().mainTexture);
        // One second of frames lets the camera reach its target, which the next line expects
        // within 0.001.
        Engine.Run(1f);
        Near(gun.target.position, gun.transform.position);
        Engine.Drag(picture, new Vector2(0, -400));
        // Dragging 400 pixels up should end the pivot's pitch at 30°.
        Assert.Equal(30f, gun.target.parent.eulerAngles.x, 3);
        // With rotate off, the opposite drag must leave the pitch at the same 30°.
        gun.rotate = false;
        Engine.Drag(picture, new Vector2(0, 400));
        Assert.Equal(30f, gun.target.parent.eulerAngles.x, 3);
        ParticleRenderQueue sparks = Engine.Find("main_playfx").GetComponent<ParticleRenderQueue>();
        // 2999 sits just before Unity's transparent queue at 3000.
        Assert.Equal(2999, sparks.renderer.sharedMaterial.renderQueue);
        Assert.False(sparks.enabled);

        DoodleLegion.Instance.UINext<RecommendWeaponState>(GameData.Instance.GetWeaponInfo("WeaponInfo_02"), GameData.Instance.GetLtoInfoByKey("WeaponInfo_02"));
        World.Until("RecommendWeaponState");
        UITextureCamera dialog = Engine.Find("recommendweapon_01panel/Camera").GetComponent<UITextureCamera>();
        Assert.Equal(new[] { 360, 216 }, new[] { dialog.renderTexture.width, dialog.renderTexture.height });
        Assert.Equal(RenderTextureFormat.RGB565, dialog.renderTexture.format);
        Assert.Same(dialog.renderTexture, dialog.renderCamera.targetTexture);
        Assert.Same(dialog.renderTexture, dialog.uiTexture.mainTexture);
        Assert.Equal(new[] { 400, 240 }, new[] { dialog.uiTexture.width, dialog.uiTexture.height });
        ToPlaying();
        // Once the playing scene is up, the menu's preview texture is expected to have been
        // released.
        Assert.False(preview.IsCreated());
    }

    [Fact]
    public void ThePlayingSceneShowsItsCameraOnAPlaneFillingTheViewAndKeepsItsBackgroundAhead()
    {
        World.StartGame();
        ToPlaying();
        RenderCamera real = Engine.Find("RealCamera").GetComponent<RenderCamera>();
        Assert.Equal(new[] { 1152, 648 }, new[] { real.renderTexture.width, real.renderTexture.height });
        Assert.Same(real.renderTexture, real.renderCamera.targetTexture);
        Transform screen = Engine.Find("ViewCamera/screen").transform;
        Assert.Same(real.renderTexture, screen.renderer.material.mainTexture);
        // The expected height has the form 2·d·tan(half angle) with d = 2 and 30°, about 2.309.
        // Unity's plane mesh spans 10 units, so 10 × scale is its size. The width is that height
        // times 1280/720, about 4.105.
        float height = 2 * 2 * Mathf.Tan(30 * Mathf.Deg2Rad);
        Assert.Equal(height, 10 * screen.localScale.z, 4);
        Assert.Equal(height * 1280 / 720, 10 * screen.localScale.x, 4);

        Transform camera = real.transform;
        // A 90° turn of the camera's parent is a quarter of a full turn, so the sky's texture
        // offset is expected to move by 0.25.
        camera.parent.localEulerAngles = new Vector3(0, 90, 0);
        Engine.Frame();
        Assert.Equal(new Vector2(0.25f, 0), Engine.Find("sky").GetComponent<MeshRenderer>().sharedMaterial.GetTextureOffset("_MainTex"));
        Vector3 panorama = camera.position + camera.rotation * new Vector3(0, 0, 400);
        Near(panorama, Engine.Find("panorama").transform.position);
        for (int i = 0; i < 3; i++)
        {
            // The tiles sit left of the panorama along the camera's x axis, at 7.5, 17.5 and 27.5
            // units for i = 0, 1 and 2.
            Near(panorama + camera.rotation * new Vector3(-(i + 0.75f) * 10, 0, 0), Engine.Find("tile" + i).transform.position);
        }
    }

    [Fact]
    public void ASpawnedMansOutfitPartsAreCombinedIntoOneSkinnedMeshOnOneAtlas()
    {
        World.StartGame();
        Transform headBone = Resources.Load<GameObject>("spawn/man").transform.Find("Bip001 Head");
        SkinnedMeshRenderer hand = Resources.Load<SkinnedMeshRenderer>("character/npc_M_hand_01"), head = Resources.Load<SkinnedMeshRenderer>("character/npc_M_head_01");
        // Gives the hand 2 vertices and the head 3, each with its own 64×64 texture, and binds
        // both to the head bone. The merged body can then be checked for 5 vertices and two bone
        // entries.
        hand.sharedMesh.vertices = new Vector3[2];
        hand.sharedMesh.uv = new[] { Vector2.zero, Vector2.one };
        head.sharedMesh.vertices = new Vector3[3];
        head.sharedMesh.uv = new[] { Vector2.zero, new Vector2(1, 0), Vector2.one };
        foreach (SkinnedMeshRenderer part in new[] { hand, head })
        {
            part.sharedMaterial.mainTexture = new Texture2D(64, 64, TextureFormat.ETC_RGB4, false);
            part.bones = new[] { headBone };
        }
        ToPlaying();
        AbsSpawnItem man = SpawnManager.Instance.GetSpawnItem("man01");
        SkinnedMeshRenderer body = man.GetComponentsInChildren<SkinnedMeshRenderer>().Single();
        Assert.Same(man.gameObject, body.gameObject);
        // One bone entry per merged part, both resolved to the spawned man's own head bone rather
        // than the prefab's.
        Assert.Equal(new[] { man.transform.Find("Bip001 Head"), man.transform.Find("Bip001 Head") }, body.bones);
        Assert.Equal("Mobile/Diffuse", body.material.shader.name);
        Texture atlas = body.material.mainTexture;
        Assert.Equal(new[] { 512, 512 }, new[] { atlas.width, atlas.height });
        Vector2[] uv = body.sharedMesh.uv;
        // 2 hand vertices plus 3 head vertices.
        Assert.Equal(5, body.sharedMesh.vertices.Length);
        // The hand's and the head's UVs fill two cells of the same size.
        Near(uv[1] - uv[0], uv[4] - uv[2]);
        // Vector3 is used so the Vector2s compare through Unity's implicit conversion; distinct
        // start corners mean distinct cells.
        Assert.NotEqual<Vector3>(uv[0], uv[2]);
        Assert.True(uv.All(u => u.x >= 0 && u.x <= 1 && u.y >= 0 && u.y <= 1));
    }

    [Fact]
    public void OutfitPartsOfTwoSubmeshesOrNoTextureAreCombinedWithAUVPerVertexEachInItsOwnCell()
    {
        World.StartGame();
        SkinnedMeshRenderer hand = Resources.Load<SkinnedMeshRenderer>("character/npc_M_hand_01"), head = Resources.Load<SkinnedMeshRenderer>("character/npc_M_head_01");
        hand.sharedMesh.vertices = new Vector3[2];
        hand.sharedMesh.uv = new[] { Vector2.zero, Vector2.one };
        // The hand gets two submeshes and a texture, while the head keeps no texture and a single
        // vertex.
        hand.sharedMesh.subMeshCount = 2;
        hand.sharedMaterial.mainTexture = new Texture2D(64, 64, TextureFormat.ETC_RGB4, false);
        head.sharedMesh.vertices = new Vector3[1];
        head.sharedMesh.uv = new[] { Vector2.one };
        ToPlaying();
        Mesh body = SpawnManager.Instance.GetSpawnItem("man01").GetComponent<SkinnedMeshRenderer>().sharedMesh;
        // Expected as 2 hand vertices for each of its 2 submeshes plus the head's 1: 2×2+1 = 5,
        // with one UV each.
        Assert.Equal(5, body.vertices.Length);
        Assert.Equal(5, body.uv.Length);
        // The hand's two submesh copies map to the same UVs, and the head's vertex, at index 4,
        // lands away from the hand's corner.
        Assert.Equal(body.uv.Take(2), body.uv.Skip(2).Take(2));
        Assert.NotEqual(body.uv[1], body.uv[4]);
    }

    [Fact]
    public void EveryTapIsAUIActionHeardByTheClickSoundAndPlaysTheButtonEffect()
    {
        World.StartGame();
        GameObject play = Engine.Find("main_playbutton");
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        // Console output is captured only around the tap and restored in finally, so a failing tap
        // cannot leave the writer redirected.
        Console.SetOut(printed);
        try { Engine.Tap(play); } finally { Console.SetOut(console); }
        // The click sound is expected to print the tapped button's name as a whole line; trailing
        // \r is trimmed for Windows line ends.
        Assert.Contains("main_playbutton", printed.ToString().Split('\n').Select(l => l.TrimEnd('\r')));
        TweenScale effect = play.GetComponent<TweenScale>();
        Assert.Equal(new Vector3(0.9f, 0.9f, 1), effect.from);
        Engine.Run(0.1f);
        // After 0.1 s of the tween from 0.9, the scale should be part way back toward 1.
        Assert.InRange(play.transform.localScale.x, 0.91f, 0.99f);
        Engine.Run(0.2f);
        // After another 0.2 s the tween has finished at exactly 1.
        Assert.Equal(Vector3.one, play.transform.localScale);
    }

    [Fact]
    public void TheBehaviourTreesKeysRunTheirActionsThroughTheSelectorAndTheSequenceLoggingEachStep()
    {
        // Runs the TestBehaviorTree scene in the player; each Send returns the lines logged for
        // that command, joined by \n.
        using (Session s = new Session(scene: "TestBehaviorTree"))
        {
            Assert.Equal("Awake\n", s.Started);
            Assert.Equal("Evaluate:Alpha1:True\nTick1:Alpha1\nTick2:Alpha1\n", s.Send("key Alpha1"));
            // A new key ends the running action only in steps. Transition3 of the old action and
            // the new action's ticks appear only after a wait, so leaving an action spans frames.
            Assert.Equal("Evaluate:Alpha2:True\nTransition1:Alpha1\nTransition2:Alpha1\n", s.Send("key Alpha2"));
            Assert.Equal("Transition3:Alpha1\nTick1:Alpha2\nTick2:Alpha2\nTick3:Alpha2\n", s.Send("wait 9"));
            Assert.Equal("Evaluate:Alpha3:True\nTransition1:Alpha2\nTransition2:Alpha2\n", s.Send("key Alpha3"));
            // Over the 12-second wait, Alpha3 runs Tick1 to Tick3 and then starts again at Tick1.
            Assert.Equal("Transition3:Alpha2\nTick1:Alpha3\nTick2:Alpha3\nTick3:Alpha3\nTick1:Alpha3\nTick2:Alpha3\n", s.Send("wait 12"));
        }
    }
}
