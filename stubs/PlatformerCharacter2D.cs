// Stand-in for the 2D platformer character of Unity's Standard Assets, which no registry serves,
// with the two touch flags that the game added. It walks and falls on the ground tilemap's cells
// instead of running Unity's physics.
using UnityEngine;
using UnityEngine.Tilemaps;

namespace UnityStandardAssets._2D
{
    public class PlatformerCharacter2D : MonoBehaviour
    {
        public bool moveLeftButton, moveRightButton;
        public bool m_Grounded;
        public bool m_FacingRight = true;
        public Tilemap groundTilemap;
        public float speed = 5f;
        public float gravity = 30f;
        private float fallSpeed;

        private void Update()
        {
            Vector3 position = transform.position;
            int feetY = (int)Mathf.Floor(position.y) + 1;

            // The cell under the feet is the one MiningBlocks mines as tileBelow.
            m_Grounded = groundTilemap.GetTile(new Vector3Int((int)Mathf.Floor(position.x), feetY, 0)) != null;
            if (m_Grounded)
            {
                if (fallSpeed > 0)
                {
                    position.y = Mathf.Floor(position.y) + 0.5f;
                }
                fallSpeed = 0;
            }
            else
            {
                fallSpeed = System.Math.Min(fallSpeed + gravity * Time.deltaTime, 20f);
                position.y -= fallSpeed * Time.deltaTime;
            }

            if (moveRightButton)
            {
                position.x = Walk(position, speed * Time.deltaTime, feetY);
                if (!m_FacingRight)
                {
                    Flip();
                }
            }
            if (moveLeftButton)
            {
                position.x = Walk(position, -speed * Time.deltaTime, feetY);
                if (m_FacingRight)
                {
                    Flip();
                }
            }
            transform.position = position;
        }

        /// <summary>The new x, or the old one where the cell at body height that way holds a tile.</summary>
        private float Walk(Vector3 position, float step, int feetY)
        {
            var body = new Vector3Int((int)Mathf.Floor(position.x + step), feetY + 1, 0);
            return groundTilemap.GetTile(body) == null ? position.x + step : position.x;
        }

        public void Flip()
        {
            m_FacingRight = !m_FacingRight;
            Vector3 scale = transform.localScale;
            scale.x *= -1;
            transform.localScale = scale;
        }
    }
}
