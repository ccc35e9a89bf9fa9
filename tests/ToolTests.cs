/*
 * Exercises standalone components placed on bare objects: the pedal's input ramp, the dashboard's
 * text formatting, two camera filters' material setup and blits, and the waypoint gizmo. Frames
 * advance by exact deltas, so ramps and timed values can be worked out from them. OnRenderImage
 * and OnDrawGizmos are delivered with Host.Send, and the results are read back from the recorded
 * Graphics.blits and Gizmos.spheres lists.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class ToolTests : World
{
    [Fact]
    public void PedalInputRampsWhilePressedAndBackWhenReleased()
    {
        RCCUIController pedal = Scenes.Obj("Gas").AddComponent<RCCUIController>();
        // With sensitivity 2, input rises by 2 per second pressed: 0.1 s gives 0.2, and a further
        // second would reach 2.2 but holds at 1.
        pedal.sensitivity = 2;
        pedal.OnPointerDown(new PointerEventData());
        Host.Frame(0.1f);
        Assert.Equal(0.2f, pedal.input, 4);
        Host.Frame(1f);
        Assert.Equal(1f, pedal.input);
        // Release ramps down at the same rate: 0.25 s from 1 gives 0.5, and another second stops
        // at 0 rather than going negative.
        pedal.OnPointerUp(new PointerEventData());
        Host.Frame(0.25f);
        Assert.Equal(0.5f, pedal.input, 4);
        Host.Frame(1f);
        Assert.Equal(0f, pedal.input);
    }

    [Fact]
    public void DashboardShowsRpmSpeedAndOneBasedGearOrReverse()
    {
        RCCUIDashboardDisplay display = Scenes.Add<RCCUIDashboardDisplay>(Scenes.Obj("Dashboard"), d =>
        {
            d.RPMLabel = Scenes.Obj("RPM").AddComponent<Text>();
            d.KMHLabel = Scenes.Obj("KMH").AddComponent<Text>();
            d.GearLabel = Scenes.Obj("Gear").AddComponent<Text>();
        });
        // The inputs are read from the same object as the display.
        RCCDashboardInputs inputs = display.GetComponent<RCCDashboardInputs>();
        // RPM 2500.4 shows as 2500 and KMH 87.6 as 88, so the labels round to whole numbers, while
        // the untouched gear shows as 1.
        inputs.RPM = 2500.4f;
        inputs.KMH = 87.6f;
        Host.Frame(0.01f);
        Assert.Equal(new[] { "2500", "88", "1" }, new[] { display.RPMLabel.text, display.KMHLabel.text, display.GearLabel.text });
        // A gear of -1 shows R instead of a number.
        inputs.Gear = -1;
        Host.Frame(0.01f);
        Assert.Equal("R", display.GearLabel.text);
    }

    [Fact]
    public void SuperComputerFilterFeedsItsMaterialAndTakesRuntimeChanges()
    {
        CameraFilterPack_AAA_SuperComputer filter = Scenes.Obj("Camera").AddComponent<CameraFilterPack_AAA_SuperComputer>();
        RenderTexture source = new RenderTexture(640, 480, 0), dest = new RenderTexture(640, 480, 0);
        Host.Frame(0.4f);
        Assert.Equal("CameraFilterPack/AAA_Super_Computer", filter.SCShader.name);
        Assert.Equal(0.77f, CameraFilterPack_AAA_SuperComputer.ChangeRadius);
        // ChangeRadius is static, so the value set here replaces the 0.77 default in _Radius at
        // the next render.
        CameraFilterPack_AAA_SuperComputer.ChangeRadius = 0.5f;
        Host.Frame(0.4f);
        // The render call is recorded as the first blit, from source to dest through the filter's
        // material.
        Host.Send(filter.gameObject, "OnRenderImage", source, dest);
        (Texture from, RenderTexture to, Material material) = Graphics.blits[0];
        Assert.Same(source, from);
        Assert.Same(dest, to);
        Assert.Equal(1.1f, (float)material.values["_TimeX"], 4);
        Assert.Equal(0.5f, material.values["_Radius"]);
        Assert.Equal(10f, material.values["_Value"]);
        Assert.Equal(new Vector4(640, 480, 0, 0), material.values["_ScreenResolution"]);
        Assert.Equal(filter._BorderColor, material.values["_BorderColor"]);

        // Disabling the filter destroys its material, which Unity's null check then reports.
        filter.enabled = false;
        Assert.True(material == null);
        filter.enabled = true;
        // With no shader, the second blit is recorded without a material.
        filter.SCShader = null;
        Host.Send(filter.gameObject, "OnRenderImage", source, dest);
        Assert.Null(Graphics.blits[1].mat);

        // When image effects are unsupported, the new filter disables itself during its first
        // frame.
        SystemInfo.supportsImageEffects = false;
        CameraFilterPack_AAA_SuperComputer off = Scenes.Obj("Old").AddComponent<CameraFilterPack_AAA_SuperComputer>();
        Host.Frame(0.01f);
        Assert.False(off.enabled);
    }

    [Fact]
    public void FxaaFilterPassesTheScreenSize()
    {
        CameraFilterPack_Antialiasing_FXAA filter = Scenes.Obj("Camera").AddComponent<CameraFilterPack_Antialiasing_FXAA>();
        Host.Frame(0.5f);
        Assert.Equal("CameraFilterPack/Antialiasing_FXAAFXAA", filter.SCShader.name);
        // _ScreenResolution comes from the screen size, 1280 by 720, not from the 64 by 64
        // textures passed in.
        Host.Send(filter.gameObject, "OnRenderImage", new RenderTexture(64, 64, 0), new RenderTexture(64, 64, 0));
        Material material = Graphics.blits[0].mat;
        Assert.Equal(1.5f, material.values["_TimeX"]);
        Assert.Equal(new Vector4(1280, 720, 0, 0), material.values["_ScreenResolution"]);
    }

    [Fact]
    public void WaypointGizmoIsAYellowSphere()
    {
        GameObject point = Scenes.Obj("Point", new Vector3(1, 2, 3));
        point.AddComponent<PointsScript>();
        // The gizmo is a yellow sphere of radius 3 at the object's position.
        Host.Send(point, "OnDrawGizmos");
        Assert.Equal((new Vector3(1, 2, 3), 3f, Color.yellow), Gizmos.spheres[0]);
    }
}
