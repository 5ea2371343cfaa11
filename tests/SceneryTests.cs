/*
 * Checks how the farm scenes behave through the shared game-test helpers. Each fact loads a story
 * and level with Farm, drives it with scripted Play steps such as enter, hit, click, press and
 * wait, and then asserts on transforms, renderers, PlayerPrefs, static fields or the log. Some
 * facts reload another level or scene partway through and read manage.Instance again afterwards
 * instead of reusing an earlier reference. The mesh, terrain and effect facts call static APIs
 * directly rather than scripting play.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The farm's arrows, cameras, movers, races, traffic, terrain and effects (jobs 34 to 46).</summary>
public class SceneryTests : GameTest
{
    /// <summary>
    /// GameObject.Find returns null for a missing object, so the null checks below use Find, while
    /// At throws when the object is absent.
    /// </summary>
    static GameObject Find(string name) => GameObject.Find(name);
    static Transform At(string name) => Find(name).transform;
    /// <summary>
    /// Normalizes the expected direction, so only its heading matters, and accepts a gap under 0.01
    /// in length; on failure the message shows the actual forward vector.
    /// </summary>
    static void Faces(Vector3 direction, Transform t) => Assert.True((t.forward - direction.normalized).magnitude < 0.01f, t.forward.ToString());

    [Fact]
    public void ArrowTurnsToEachPickUpInTurnAndHidesAfterTheLast()
    {
        Farm(1, 2);
        var arrow = At("CubeArrow");
        // (0, 10, 10) normalizes to a heading 45 degrees up from forward.
        Faces(new Vector3(0, 10, 10), arrow);
        // Each pickup is entered and then given two seconds so the arrow can finish turning before
        // its heading is read.
        Play("enter aim1 GamePoint", "wait 2");
        Faces(Vector3.right, arrow);
        Play("enter aim GamePoint", "wait 2");
        Faces(Vector3.right, arrow);
        Play("enter aim GamePoint", "wait 2");
        Faces(-Vector3.right, arrow);
        // The fourth pickup is the last one, so within 0.1 s the arrow is switched off instead of
        // turned.
        Play("enter aim GamePoint", "wait 0.1");
        Assert.False(arrow.gameObject.activeSelf);
    }

    [Fact]
    public void FarmerArrowPointsAtRidesAndArrowStepsCycle()
    {
        Farm(1, 5);
        Faces(-Vector3.right, At("RideArrow"));
        Play("enter ride1 person_controler", "wait 0.1");
        Faces(Vector3.forward, At("RideArrow"));
        var a = One<arrownew>();
        var steps = new[] { a.FirstArrow, a.SecondArrow, a.ThirdArrow };
        // Appending FirstArrow checks that the cycle wraps after three one-second steps, with
        // exactly one step active at each tick.
        foreach (var step in steps.Append(a.FirstArrow))
        {
            Assert.Equal(new[] { step }, steps.Where(s => s.activeSelf));
            Play("wait 1");
        }
    }

    [Fact]
    public void ArrowButtonsShowTheFirstArrowWhereTheLevelHasOne()
    {
        Farm(1, 1);
        var m = manage.Instance;
        // In level 1-1, arrowexcep hides the first arrow child and arrowss shows it again.
        Play("click manage.arrowexcep");
        Assert.False(m.Arro.GetChild(0).gameObject.activeSelf);
        Play("click manage.arrowss");
        Assert.True(m.Arro.GetChild(0).gameObject.activeSelf);
        // In levels 1-2 and 3-1, arrowexcep shows the first child instead.
        foreach (var (story, level) in new[] { (1, 2), (3, 1) })
        {
            Farm(story, level);
            Play("click manage.arrowexcep");
            Assert.True(manage.Instance.Arro.GetChild(0).gameObject.activeSelf);
        }
        // The panel is switched on first so that arrowof switching it off can be observed.
        manage.Instance.extra[4].SetActive(true);
        Play("click manage.arrowof");
        Assert.False(manage.Instance.extra[4].activeSelf);
    }

    [Fact]
    public void CameraLockTogglesAndBlackScreenFadesOut()
    {
        Farm(1, 5);
        var m = manage.Instance;
        Play("click manage.thirpercam");
        // Each click flips the static lockCamera flag.
        Assert.True(vThirdPersonCamera.cam.lockCamera);
        Play("click manage.thirpercam");
        Assert.False(vThirdPersonCamera.cam.lockCamera);
        Play("click manage.blackfun");
        Assert.True(m.blackscreen.activeSelf);
        // The black screen is gone within 0.1 s of being shown.
        Play("wait 0.1");
        Assert.False(m.blackscreen.activeSelf);
        m.extra[95].SetActive(true);
        Play("click manage.earningoff");
        Assert.False(m.extra[95].activeSelf);
    }

    [Fact]
    public void BlinkersMoversAndSpawnersRunOnTheirClocks()
    {
        Farm(1, 2);
        Renderer light = Find("BlinkLight").GetComponent<Renderer>(), sprite = Find("BlinkSprite").GetComponent<Renderer>();
        // Both blinkers start hidden and are both showing after half a second.
        Assert.False(light.enabled || sprite.enabled);
        float yaw = At("Turntable").eulerAngles.y;
        Play("wait 0.5");
        Assert.True(light.enabled && sprite.enabled);
        // A 25-degree turn in 0.5 s, compared to two decimals.
        Assert.Equal(yaw + 25, At("Turntable").eulerAngles.y, 2);
        Assert.Equal(new Vector3(30, 20, 0), At("TireMesh").localEulerAngles);
        Assert.Equal(new Vector3(12, -294.9f, 7), At("trail").position);
        // Exactly one of the three animal candidates exists.
        Assert.Single(new[] { "animal 4", "animal 5", "animal 6" }, n => Find(n) != null);
        var pond = Find("Pond").GetComponent<Renderer>().material;
        // Texture offset after the half second, compared to three decimals, with the material half
        // transparent.
        Assert.Equal(0.063f, pond.mainTextureOffset.x, 3);
        Assert.Equal(0.5f, pond.color.a);
        // CubeTwo is still absent at 5.5 s; it appears only once the player enters boxoff, which
        // also removes CubeOne.
        Play("wait 5");
        Assert.Null(Find("CubeTwo"));
        Play("enter Player boxoff", "wait 1");
        Assert.Null(Find("CubeOne"));
        Assert.NotNull(Find("CubeTwo"));
        // Only active Rigidbodies named bean are counted; there are six, and the first is at (3,
        // 1, 0).
        var beans = Host.Components<Rigidbody>().Where(b => b.name == "bean" && b.gameObject.activeInHierarchy).ToArray();
        Assert.Equal(6, beans.Length);
        Assert.Equal(new Vector3(3, 1, 0), beans[0].transform.position);
        // Reloading level 1-8 with the extra argument 4.1 leaves two active beans.
        Farm(1, 8, 4.1f);
        Assert.Equal(2, Host.Components<Rigidbody>().Count(b => b.name == "bean" && b.gameObject.activeInHierarchy));
    }

    [Fact]
    public void AnimalsZonesAndBoostAnswerWhatTouchesThem()
    {
        Farm(1, 2);
        Play("hit terrian1 animalmov", "hit Fence animalmov1");
        Transform cow = At("Cow"), sheep = At("Sheep");
        // eulerAngles.y lies in [0, 360), so a sum of 0 means both animals face yaw 0.
        Assert.Equal(0, cow.eulerAngles.y + sheep.eulerAngles.y);
        // With the colliders swapped, the cow moves back 2 units in z over one second and the
        // sheep turns to 180.
        Play("hit Fence animalmov", "hit cube1 animalmov1");
        float z = cow.position.z;
        Play("wait 1");
        Assert.Equal(z - 2, cow.position.z, 2);
        Assert.Equal(180, sheep.eulerAngles.y, 2);
        Assert.Null(Find("ZoneSign"));
        // The sign exists only while the player stays inside ongame.
        Play("enter Player ongame");
        Assert.NotNull(Find("ZoneSign"));
        Play("exit Player ongame", "enter Fire backbool");
        Assert.Null(Find("ZoneSign"));
        // backbool.back stays true only while Fire is inside.
        Assert.True(backbool.Instance.back);
        Play("exit Fire backbool");
        Assert.False(backbool.Instance.back);
        var body = manage.Instance.tractortrally.GetComponent<Rigidbody>();
        // Rotation is frozen first, so reading None afterwards shows that the nos-off path cleared
        // the constraints.
        body.constraints = RigidbodyConstraints.FreezeRotation;
        Play("hit Player NosOff", "click nosPlayScreen.Offfunc");
        Assert.Equal(0.01f, Find("NosSlider").GetComponent<Slider>().value);
        Assert.Equal(RigidbodyConstraints.None, body.constraints);
        // Offfunc stops the tagged flame's emission and Onfunc starts it again.
        var flame = GameObject.FindWithTag("nos").GetComponent<ParticleSystem>();
        Assert.False(flame.enableEmission);
        Play("click nosPlayScreen.Onfunc");
        Assert.True(flame.enableEmission);
    }

    [Fact]
    public void LapCountsOnlyCheckpointsPassedInOrder()
    {
        Farm(1, 1);
        // Skipping Checkpoint1 advances the stored counter only to 1, and only Checkpoint1 is lit
        // at alpha 0.8 as the next one due.
        Play("enter Player Checkpoint0", "enter Player Checkpoint2");
        Assert.Equal(1, PlayerPrefs.GetInt("checkpoint"));
        Assert.Equal(new[] { 0.2f, 0.8f, 0.2f, 0.2f }, CarCheckpoint.checkPointArray.Select(c => c.GetComponent<Renderer>().material.color.a));
        // Passing 1, 2 and 3 in order completes the loop: the counter returns to 0, Checkpoint0 is
        // lit, the lap reads 1, and entering Checkpoint0 again makes it 2.
        Play("enter Player Checkpoint1", "enter Player Checkpoint2", "enter Player Checkpoint3");
        Assert.Equal(0, PlayerPrefs.GetInt("checkpoint"));
        Assert.Equal(0.8f, At("Checkpoint0").GetComponent<Renderer>().material.color.a);
        Assert.Equal(1, CarCheckpoint.currentLap);
        Play("enter Player Checkpoint0");
        Assert.Equal(2, CarCheckpoint.currentLap);
    }

    [Fact]
    public void KnockoutDropsTheLastCarOfARoundAndEndsWhenThePlayerIsLast()
    {
        Farm(1, 2);
        // In a round of four entries with the player third, the car entering last is dropped, here
        // AI car 0, and no result panel appears.
        Play("enter Vehicle CheckKnock", "enter Vehicle CheckKnock", "enter Player CheckKnock", "enter Vehicle CheckKnock", "wait 0.1");
        Assert.Null(Find("AI car 0"));
        Assert.Null(Find("WinOrFail"));
        // In the next round of three the player enters last. The knock and position texts are
        // matched exactly, including their spacing, and 3.1 s later the menu loads with winning
        // set to 1.
        Play("enter Vehicle CheckKnock", "enter Vehicle CheckKnock", "enter Player CheckKnock");
        Assert.Equal("3 One ", One<CheckKnock>().knock.text);
        Assert.Equal("0  Position", Find("PositionText").GetComponent<Text>().text);
        Play("wait 3.1");
        Assert.Equal("playscreen", Scene);
        Assert.Equal(1, PlayerPrefs.GetInt("winning"));
    }

    [Fact]
    public void WalkersFollowTheTrafficAIAndACarBrakesForItsStopTime()
    {
        Farm(1, 2);
        Animator walker = Find("Walker").GetComponent<Animator>(), waiter = Find("Waiter").GetComponent<Animator>();
        // The walker moves at 0.8 with direction 22.5, while the waiter stands still with rotation
        // frozen.
        Assert.Equal((0.8f, 22.5f), (walker.GetFloat("Speed"), walker.GetFloat("Direction")));
        Assert.Equal(0, waiter.GetFloat("Speed"));
        Assert.Equal(RigidbodyConstraints.FreezeRotation, waiter.GetComponent<Rigidbody>().constraints);
        var car = One<TSSimpleCar>();
        // The anti-roll forces on the two wheels have equal size and opposite sign.
        Assert.Equal(1500, car.GetComponent<TSAntiRollBar>().wheel1.AntiRollBarForce);
        Assert.Equal(-1500, car.GetComponent<TSAntiRollBar>().wheel2.AntiRollBarForce);
        Assert.Equal((0f, 1f), (car.brake, car.throttle));
        // SuddenBrake switches the car to full brake with navigation off, and this still holds at
        // 9.9 s.
        Play("enter Player SuddenBrake", "wait 9.9");
        Assert.Equal((1f, 0f), (car.brake, car.throttle));
        Assert.False(car.GetComponent<TSNavigation>().enabled);
        // At 10.1 s, another entry and 0.1 s later, the car is back on full throttle with
        // navigation enabled.
        Play("wait 0.2", "enter Player SuddenBrake", "wait 0.1");
        Assert.Equal((0f, 1f), (car.brake, car.throttle));
        Assert.True(car.GetComponent<TSNavigation>().enabled);
    }

    [Fact]
    public void TerrainTellsTheMainTextureUnderAPoint()
    {
        Farm(1, 2);
        // The weights at (-50, 0, -50) are 0.1, 0.2 and 0.7, so the main texture is index 2, the
        // heaviest.
        Assert.Equal(new[] { 0.1f, 0.2f, 0.7f }, TerrainSurface.GetTextureMix(new Vector3(-50, 0, -50)));
        Assert.Equal(2, TerrainSurface.GetMainTexture(new Vector3(-50, 0, -50)));
        // After loading scene 1 the mix is null and the main texture falls back to 0.
        SceneManager.LoadScene(1);
        Play("wait 0.1");
        Assert.Null(TerrainSurface.GetTextureMix(Vector3.zero));
        Assert.Equal(0, TerrainSurface.GetMainTexture(Vector3.zero));
    }

    [Fact]
    public void ScreenMeshesSplitPastTheVertexLimitAndAreKeptUntilCleanedUp()
    {
        Farm(1, 2);
        // A 160×90 grid has 14400 cells. Quads split them into meshes of 10833 and 3567 cells with
        // four vertices each, while triangles keep one mesh of 14400 × 3 vertices.
        Assert.Equal(new[] { 10833 * 4, 3567 * 4 }, Quads.GetMeshes(160, 90).Select(m => m.vertices.Length));
        Assert.Equal(new[] { 14400 * 3 }, Triangles.GetMeshes(160, 90).Select(m => m.vertices.Length));
        // A new size rebuilds the cached array, and asking again for the same size returns that
        // cache.
        Assert.NotSame(Quads.meshes, Quads.GetMeshes(90, 160));
        Assert.NotSame(Triangles.meshes, Triangles.GetMeshes(90, 160));
        Assert.Same(Quads.meshes, Quads.GetMeshes(90, 160));
        Assert.Same(Triangles.meshes, Triangles.GetMeshes(90, 160));
        // Cell 6 of a 4-wide grid is column 2, row 1, so its first vertex has uv2 (2/4, 1/4).
        Assert.Equal(new Vector2(0.5f, 0.25f), Triangles.GetMeshes(4, 4)[0].uv2[6 * 3]);
        Assert.Equal(new Vector2(0.5f, 0.25f), Quads.GetMeshes(4, 4)[0].uv2[6 * 4]);
        // The mesh is held so the test can check that Cleanup destroyed it; a destroyed Unity
        // object tests false.
        var mesh = Quads.meshes[0];
        Quads.Cleanup(); Triangles.Cleanup();
        Assert.False(Quads.HasMeshes() || Triangles.HasMeshes() || mesh);
    }

    [Fact]
    public void CameraTintsEachFrameThroughItsRamp()
    {
        Farm(1, 2);
        var effect = One<ColorCorrectionEffect>();
        // Each frame makes one blit whose material samples the current ramp, and a swapped ramp is
        // used on the next frame.
        Assert.Same(effect.textureRamp, Graphics.Blits.Single().mat.GetTexture("_RampTex"));
        effect.textureRamp = new Texture2D(256, 1);
        Play("wait 0.02");
        Assert.Same(effect.textureRamp, Graphics.Blits.Single().mat.GetTexture("_RampTex"));
    }

    [Fact]
    public void ShapedButtonWantsReadableArt()
    {
        // The splash art is readable, so nothing is logged at first.
        Play("wait 2.5");
        Assert.DoesNotContain("readbale", Log.ToString());
        var mask = One<AlphaButtonClickMask>();
        var image = mask.GetComponent<Image>();
        // An unreadable texture and a sprite with a null texture each log the exact message once
        // when Start is rerun.
        image.sprite.texture.isReadable = false;
        mask.Start();
        Assert.Contains("not readable", Log.ToString());
        image.sprite = Sprite.Create(null, new Rect(0, 0, 1, 1), default);
        mask.Start();
        Assert.Equal(2, Log.ToString().Split("This script need an Image with a readbale Texture2D to work.").Length - 1);
    }

    [Fact]
    public void PathDrawsALineBetweenEachPairOfWaypoints()
    {
        Farm(1, 2);
        // Skip(1) drops Path's own transform, which GetComponentsInChildren lists first.
        var waypoints = Find("Path").GetComponentsInChildren<Transform>().Skip(1).Select(t => t.position).ToArray();
        // Consecutive waypoints are paired, so n waypoints give n − 1 orange lines.
        Assert.Equal(waypoints.Zip(waypoints.Skip(1), (a, b) => (a, b, new Color(1, 0.5f, 0))), Gizmos.Lines);
    }

    [Fact]
    public void ResetButtonReloadsTheFarm()
    {
        Farm(1, 2);
        // CubeOne is removed first, so its return proves that the scene was reloaded.
        Play("enter Player boxoff");
        int loads = Host.Loads;
        Play("press ResetObject", "wait 0.1");
        Assert.Equal(loads + 1, Host.Loads);
        Assert.Equal("test", Scene);
        Assert.NotNull(Find("CubeOne"));
    }

    [Fact]
    public void SplashAdsAndBodilessPartsLoadAndRun()
    {
        Play("click AdsInstial.ShowRewardBasedVideo", "click adsin.StartApp", "wait 1");
        // The handler is called directly with a null sender.
        One<AdsInstial>().HandleRewardBasedVideoLoaded(null, EventArgs.Empty);
        Assert.Contains("HandleRewardBasedVideoLoaded event received", Log.ToString());
        Farm(1, 2);
        Play("hit Player wrack", "hit Player crashed", "enter Player BrakeZone", "wait 0.1");
        Assert.DoesNotContain("cannot", Log.ToString());
        // Each of the six types must have an active, enabled instance.
        Assert.Equal(6, new[] { typeof(GameManagement), typeof(random), typeof(arrowscrpt), typeof(textmesh), typeof(wrack), typeof(crashed) }
            .Count(t => Host.Components<MonoBehaviour>().Any(s => s.GetType() == t && s.isActiveAndEnabled)));
    }
}
