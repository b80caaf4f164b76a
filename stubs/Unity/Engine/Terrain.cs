// Stand-in for UnityEngine.Terrain and TerrainData: settings and neighbours kept, nothing is drawn.
namespace UnityEngine
{
    public sealed class TerrainData : Object
    {
        // Width, height and length of the terrain in world units.
        public Vector3 size { get; set; }
    }

    public sealed class Terrain : Behaviour
    {
        public enum MaterialType { BuiltInStandard = 0, BuiltInLegacyDiffuse = 1, BuiltInLegacySpecular = 2, Custom = 3 }

        public TerrainData terrainData { get; set; }
        public int heightmapMaximumLOD { get; set; }
        public float basemapDistance { get; set; } = 1000f;
        public MaterialType materialType { get; set; }

        public Terrain leftNeighbor { get; private set; }
        public Terrain topNeighbor { get; private set; }
        public Terrain rightNeighbor { get; private set; }
        public Terrain bottomNeighbor { get; private set; }

        public void SetNeighbors(Terrain left, Terrain top, Terrain right, Terrain bottom)
        {
            leftNeighbor = left;
            topNeighbor = top;
            rightNeighbor = right;
            bottomNeighbor = bottom;
        }

        // A new object "Terrain" carrying a Terrain and a TerrainCollider on the given data.
        public static GameObject CreateTerrainGameObject(TerrainData assignTerrain)
        {
            GameObject go = new GameObject("Terrain");
            Terrain t = go.AddComponent<Terrain>();
            t.terrainData = assignTerrain;
            TerrainCollider c = go.AddComponent<TerrainCollider>();
            c.terrainData = assignTerrain;
            return go;
        }
    }
}
