// Stand-in for Unity's tilemaps (UnityEngine.Tilemaps): tiles kept by cell, nothing drawn.
using System.Collections.Generic;

namespace UnityEngine.Tilemaps
{
    public class TileBase : ScriptableObject
    {
    }

    /// <summary>
    /// Unity's Tile carries sprite, colour, flags and collider settings. Here Tile is empty, so
    /// only its name tells tiles apart.
    /// </summary>
    public class Tile : TileBase
    {
    }

    public class Tilemap : Behaviour
    {
        private readonly Dictionary<Vector3Int, TileBase> cells = new Dictionary<Vector3Int, TileBase>();

        public TileBase GetTile(Vector3Int position) => cells.TryGetValue(position, out var tile) ? tile : null;

        public T GetTile<T>(Vector3Int position) where T : TileBase => GetTile(position) as T;

        public void SetTile(Vector3Int position, TileBase tile)
        {
            if (tile == null)
            {
                cells.Remove(position);
            }
            else
            {
                cells[position] = tile;
            }
        }

        public void ClearAllTiles() => cells.Clear();
    }
}
