/*
 * Fills the attached terrain's heightmap once at start with layered Perlin noise. Each cell sums
 * octaves samples: every layer multiplies the previous layer's frequency by lacunarity and its
 * weight by persistence, which adds finer detail with less influence.
 */
using UnityEngine;

public class Island_generator : MonoBehaviour
{
    [SerializeField] private int width = 256;
    [SerializeField] private int height = 256;
    [SerializeField] private float scale = 20f;
    [SerializeField] private int octaves = 3;
    [SerializeField] private float persistence = 0.5f;
    [SerializeField] private float lacunarity = 2f;

    void Start()
    {
        GetComponent<Terrain>().terrainData.SetHeights(0, 0, GenerateHeightMap(width, height, scale, octaves, persistence, lacunarity));
    }

    private float[,] GenerateHeightMap(int width, int height, float scale, int octaves, float persistence, float lacunarity)
    {
        float[,] heightMap = new float[width, height];

        for (int x = 0; x < width; x++)
        {
            for (int y = 0; y < height; y++)
            {
                // Dividing by scale sets how far apart neighbouring cells sample the noise; with
                // scale 20, each cell steps 0.05 in noise space.
                float sampleX = x / scale;
                float sampleY = y / scale;

                float frequency = 1f;
                float amplitude = 1f;
                float noiseHeight = 0f;

                for (int i = 0; i < octaves; i++)
                {
                    float perlinValue = Mathf.PerlinNoise(sampleX * frequency, sampleY * frequency);
                    noiseHeight += perlinValue * amplitude;


                    // With the defaults, the three layers use weights 1, 0.5 and 0.25 at
                    // frequencies 1, 2 and 4.
                    amplitude *= persistence;
                    frequency *= lacunarity;
                }
                heightMap[x, y] = noiseHeight;
            }
        }

        return heightMap;
    }
}
