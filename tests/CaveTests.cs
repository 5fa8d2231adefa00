/*
 * Tests entering and leaving caves through the Caves trigger, run on the example Scene. Each test
 * digs a cave mouth out of the ground tilemap, stands the player under it, enters the trigger and
 * calls Use. It then checks the cave prompt text and where the player ends up, using the exit
 * points and floor bricks that Scene.Build sets.
 */
using UnityEngine;
using Xunit;

public class CaveTests : SceneTest
{
    private CaveInteraction Caves => scene.Get<CaveInteraction>("Caves");

    /// <summary>Digs out both mouth cells, or only the bottom one, and stands the player below them.</summary>
    private void StandAtMouth(Vector3Int top, Vector3Int bottom, bool digTop = true)
    {
        Ground.SetTile(bottom, null);
        if (digTop)
        {
            Ground.SetTile(top, null);
        }
        // The player is placed at bottom.y - 1.5, so the body row floor(y)+2 is the mouth's bottom
        // cell and the feet row is the cell below it.
        scene.player.transform.position = new Vector3(bottom.x + 0.5f, bottom.y - 1.5f, 0);
    }

    [Fact]
    public void UseTakesThePlayerIntoTheCaveAndBackOutOnlyAfterLeavingTheTrigger()
    {
        var bottom = Generation.ironCaveEntranceBottomPosition;
        StandAtMouth(Generation.ironCaveEntranceTopPosition, bottom);
        scene.Enter("Caves");
        scene.Wait(0.02f);
        Assert.Equal("Press <color=blue> 'USE' </color> to enter cave!", Text("CaveMessage"));

        Use();
        scene.Wait(0.02f);
        // (0.5, -266) is ironCaveExit, the centre strip's iron exit set in Build.
        Assert.Equal((0.5f, -266f), (Position.x, Position.y));
        Assert.Equal("", Text("CaveMessage"));

        Use();
        scene.Wait(0.1f);
        Assert.Equal((0.5f, -266f), (Position.x, Position.y));
        Assert.Equal("", Text("CaveMessage"));

        // Leaving and entering again restarts the trigger, and only after that does USE bring the
        // player back out under the mouth.
        scene.Leave("Caves");
        scene.Enter("Caves");
        scene.Wait(0.02f);
        Assert.Equal((bottom.x + 0.5f, bottom.y - 1f), (Position.x, Position.y));
    }

    [Fact]
    public void R2CavePromptNeedsR2sOwnMouthDugOut()
    {
        Generation.Generate(1, false);
        Generation.Generate(1, true);
        StandAtMouth(Generation.goldCaveEntranceTopPositionR2, Generation.goldCaveEntranceBottomPositionR2, digTop: false);
        scene.Enter("Caves");
        scene.Wait(0.02f);
        Assert.Equal("", Text("CaveMessage"));
        Assert.False(Caves.canEnter);

        Ground.SetTile(Generation.goldCaveEntranceTopPositionR2, null);
        scene.Wait(0.02f);
        Assert.Equal("Press <color=blue> 'USE' </color> to enter cave!", Text("CaveMessage"));
        Use();
        scene.Wait(0.02f);
        // (54.5, -291) is goldCaveExitR2 from Build, standing on the brick at cell (54, -290).
        Assert.Equal((54.5f, -291f), (Position.x, Position.y));
    }
}
