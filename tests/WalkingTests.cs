/*
 * Holds the move buttons through their pointer handlers and checks the platformer character's
 * position, facing, sprite flip and walking sound.
 */
using UnityStandardAssets._2D;
using Xunit;

public class WalkingTests : SceneTest
{
    [Fact]
    public void HeldMoveButtonWalksTurnsAndPlaysTheWalkingSoundOnlyOnTheGround()
    {
        var character = scene.player.GetComponent<PlatformerCharacter2D>();
        var walking = scene.Get<AudioManager>("AudioManager").sounds[2];

        scene.Do("MoveRightButton OnPointerDownMoveRightButton");
        scene.Wait(0.4f);
        Assert.InRange(Position.x, 2f, 2.5f);
        Assert.True(character.m_FacingRight);
        Assert.True(walking.isPlaying);
        scene.Do("MoveRightButton OnPointerUpMoveRightButton");
        // Releasing the button stops the walking sound at once, without waiting a frame.
        Assert.False(walking.isPlaying);
        scene.Wait(0.1f);

        scene.Do("MoveLeftButton OnPointerDownMoveLeftButton");
        scene.Wait(0.2f);
        Assert.True(Position.x < 2f);
        Assert.False(character.m_FacingRight);
        Assert.Equal(-1f, scene.player.transform.localScale.x);
        Assert.True(walking.isPlaying);

        // Removing the tile under the player while the button is still held shows that the walking
        // sound depends on being grounded, not on the press.
        Paint((int)UnityEngine.Mathf.Floor(Position.x), -2, null);
        scene.Wait(0.1f);
        Assert.False(character.m_Grounded);
        Assert.False(walking.isPlaying);
        scene.Do("MoveLeftButton OnPointerUpMoveLeftButton");
    }
}
