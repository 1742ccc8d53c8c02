/*
 * Builds a four-vertex quad centred on the origin in the XY plane, with UVs covering the whole
 * texture and two triangles sharing the top-left to bottom-right diagonal.
 */
using UnityEngine;

namespace Assets.Scripts.Unity.Helpers
{
    public static class MeshHelpers
    {
        public static Mesh CreateMesh(Vector2 size, string name = "ScriptedMesh")
        {
            return GenerateMesh(size, name);
        }

        public static Mesh CreateMesh(float width, float height, string name = "ScriptedMesh")
        {
            return GenerateMesh(new Vector2(width, height), name);
        }

        private static Mesh GenerateMesh(Vector2 size, string name = "ScriptedMesh")
        {
            // size is a half-extent because each corner sits at ±size, so size (1, 0.5) yields a
            // quad 2 wide and 1 tall. Normals are derived from the triangles by
            // RecalculateNormals.
            var m = new Mesh
            {
                vertices = new[]
                {
                    new Vector3(size.x, size.y), // Top Right
                    new Vector3(-size.x, size.y), // Top Left
                    new Vector3(size.x, -size.y), // Bottom Right
                    new Vector3(-size.x, -size.y) // Bottom Left
                },
                uv = new[]
                {
                    new Vector2(1, 1), // Top Right
                    new Vector2(0, 1), // Top Left
                    new Vector2(1, 0), // Bottom Right
                    new Vector2(0, 0) // Bottom Left
                },
                triangles = new[] {0, 1, 2, 1, 3, 2},
                name = name
            };
            m.RecalculateNormals();

            return m;
        }
    }
}
