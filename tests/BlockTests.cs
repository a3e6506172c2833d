/*
 * Drives the example scene with scripted input and asserts what the block scripts leave behind.
 * Each test calls Game.Start, which resets the shared Globals and builds the scene afresh. It then
 * feeds frames, mouse and click commands through Game.Do and reads the results from Globals and
 * from objects looked up by name or path. A hidden face still exists, so it can be looked up; only
 * its MeshRenderer is off.
 */
using UnityEngine;
using Xunit;

/// <summary>Aiming, placing, choosing and deleting blocks (ShootRayCast, DetectRay, DetectRayBase, BlockChoose).</summary>
public class BlockTests
{
    static bool Hidden(string face) => !Game.Get<MeshRenderer>(face).enabled;

    [Fact]
    public void TheCentreRayShowsTheAimedFaceAlone()
    {
        Game.Start();
        // One frame lets the centre ray run: it meets the base block's front face, which alone of
        // its faces is drawn.
        Game.Do("frames 1");
        Assert.Equal(("Square Earth Fake", "Cube Front"), (Globals.ObjectHitByRay, Globals.ActualHitName));
        Assert.False(Hidden("Square Earth Fake/Cube Front"));
        Assert.True(Hidden("Square Earth Fake/Cube") && Hidden("Square Earth Fake/Cube Right"));
        // Tilting the view moves the aim to the face named Cube, and the front face is hidden
        // again.
        Game.Do("mouse 0 8.5");
        Assert.Equal("Cube", Globals.ActualHitName);
        Assert.True(Hidden("Square Earth Fake/Cube Front"));
        Assert.False(Hidden("Square Earth Fake/Cube"));
    }

    [Fact]
    public void AddPlacesNumberedBlocksOfTheChosenTypeAndAimMovesToThem()
    {
        Game.Start();
        // The ray meets the front face of the base at the origin, so the block goes one unit out
        // along -z; chosen type 0 gives the Grass material.
        Game.Do("click Canvas AddButton");
        Assert.Equal(new Vector3(0, 0, -1), GameObject.Find("Block1").transform.position);
        Assert.Equal("Grass", Game.Get<MeshRenderer>("Block1").material.name);
        // This press meets Block1, so the new block lands one unit further out, and the request
        // flag is already clear once taken up.
        Game.Do("click Canvas AddButton");
        Assert.Equal(new Vector3(0, 0, -2), GameObject.Find("Block2").transform.position);
        Assert.False(Globals.Add);
        Game.Do("frames 1");
        Assert.Equal("Block2", Globals.ObjectHitByRay);
        Assert.True(Hidden("Block1/Cube Front") && Hidden("Square Earth Fake/Cube Front"));
    }

    [Fact]
    public void EachFacePlacesOneUnitBeyondOnItsAxis()
    {
        // The camera four units out from each face, turned to look at it.
        var faces = new (Vector3 beyond, Vector3 look)[]
        {
            (new Vector3(0, 1, 0), new Vector3(90, 0, 0)), (new Vector3(0, -1, 0), new Vector3(-90, 0, 0)),
            (new Vector3(0, 0, 1), new Vector3(0, 180, 0)), (new Vector3(0, 0, -1), new Vector3(0, 0, 0)),
            (new Vector3(1, 0, 0), new Vector3(0, -90, 0)), (new Vector3(-1, 0, 0), new Vector3(0, 90, 0)),
        };
        foreach (var (beyond, look) in faces)
        {
            Game.Start(() =>
            {
                // Prepare runs before the first frame: for the top face the camera sits at (0, 4,
                // 0), turned by (90, 0, 0), and Block1 must land at (0, 1, 0).
                GameObject.Find("Main Camera").transform.position = beyond * 4;
                GameObject.Find("Main Camera").transform.eulerAngles = look;
            });
            Game.Do("click Canvas AddButton");
            // Compared as text, which rounds to three decimals, so small float errors from the
            // turned camera do not fail the check.
            Assert.Equal(beyond.ToString(), GameObject.Find("Block1").transform.position.ToString());
        }
    }

    [Fact]
    public void FacesTouchingANewBlockAreHiddenAndBlocked()
    {
        Game.Start();
        Game.Do("click Canvas AddButton", "frames 1");
        // Each contact is recorded on the touching faces: the face is hidden, CanAccess is false
        // and other names the block against it.
        DetectRay covered = Game.Get<DetectRay>("Square Earth Fake/Cube Front");
        Assert.True(Hidden("Square Earth Fake/Cube Front"));
        Assert.Equal((false, "Block1"), (covered.CanAccess, covered.other.gameObject.name));
        DetectRay onGround = Game.Get<DetectRay>("Block1/Cube Bottom");
        Assert.Equal((false, "EarthLayer1"), (onGround.CanAccess, onGround.other.gameObject.name));
        DetectRayBase ground = Game.Get<DetectRayBase>("EarthLayer1/Ground");
        Assert.True(Hidden("EarthLayer1/Ground"));
        Assert.Equal((false, "Block1"), (ground.CanAccess, ground.other.gameObject.name));
        Assert.True(Game.Get<DetectRay>("Block1/Cube Back").CanAccess);
    }

    [Fact]
    public void ChoosingTheSecondTypePlacesItNext()
    {
        Game.Start();
        Game.Do("click Canvas ChooseBlocksButton", "click StoneButton SelectThisBlock");
        Assert.Equal(1, Globals.ChosenBlock);
        Assert.Equal("ControlsPanel", Game.Panels());
        Game.Do("click Canvas AddButton");
        Assert.Equal("Stone", Game.Get<MeshRenderer>("Block1").material.name);
    }

    [Fact]
    public void DeleteRemovesTheAimedBlockButNeverTheBase()
    {
        Game.Start();
        Game.Do("click Canvas AddButton", "click Canvas AddButton", "click Canvas DeleteButton");
        Assert.False(Game.Shown("Block2"));
        // Three frames let the aim move back to Block1.
        Game.Do("frames 3");
        Assert.Equal("Block1", Globals.ObjectHitByRay);
        // The first press removes Block1; the second is aimed at the base, which stays.
        Game.Do("click Canvas DeleteButton", "click Canvas DeleteButton");
        Assert.False(Game.Shown("Block1"));
        Assert.True(Game.Shown("Square Earth Fake"));
        Assert.False(Globals.Delete);
        Assert.DoesNotContain("Exception", Game.Output);
    }

    [Fact]
    public void AddAndDeleteWithNothingAimedAtDoNothing()
    {
        // Turned away from the blocks, the centre ray meets nothing, so the presses place nothing
        // and remove nothing.
        Game.Start(() => GameObject.Find("Main Camera").transform.eulerAngles = new Vector3(0, 180, 0));
        Game.Do("click Canvas AddButton", "click Canvas DeleteButton", "frames 5");
        Assert.Equal(0, Globals.NumberAddOn);
        Assert.True(Game.Shown("Square Earth Fake"));
        Assert.DoesNotContain("Exception", Game.Output);
    }
}
