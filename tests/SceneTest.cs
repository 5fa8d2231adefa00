using UnityEngine;
using UnityEngine.Tilemaps;

/// <summary>
/// Every test starts from the example's scene, loaded and run for its first 0.5 s, with the
/// game's static state as at the start of the program.
/// </summary>
public abstract class SceneTest
{
    protected readonly Scene scene;

    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        OptionsMenu.notFirstBoot = false;
        PauseMenu.gameIsPaused = false;
        ChainGateInteraction.openPrice = new int[] { 100, 1000, 2000 };
        ChainGateInteraction.openPriceEmeralds = new int[] { 10, 20, 30 };
        scene = Scene.Build();
        scene.Load();
    }

    protected Tilemap Ground => scene.Get<Tilemap>("GroundTilemap");
    protected ProceduralGeneration Generation => scene.Get<ProceduralGeneration>("GameManager");
    protected InventoryUI Inventory => scene.Get<InventoryUI>("Canvas");
    protected Vector3 Position => scene.player.transform.position;

    protected string TileName(Tilemap tilemap, int x, int y) => tilemap.GetTile(new Vector3Int(x, y, 0))?.name;

    protected string Text(string name) => scene.Get<UnityEngine.UI.Text>(name).text;

    protected void Paint(int x, int y, Tile tile) => Ground.SetTile(new Vector3Int(x, y, 0), tile);

    /// <summary>Holds the mining button Down, Left or Right for that long, then lets it go
    /// for 0.1 s.</summary>
    protected void Mine(string direction, float seconds)
    {
        scene.Do($"Mine{direction}Button onPointerDownMine{direction}Button");
        scene.Wait(seconds);
        scene.Do($"Mine{direction}Button onPointerUpMine{direction}Button");
        scene.Wait(0.1f);
    }

    protected void Use() => scene.Do("GameManager onPointerDownUseButton");
}
