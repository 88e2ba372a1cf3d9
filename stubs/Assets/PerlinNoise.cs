// Stand-in for the PerlinNoise helper: one-dimensional gradient noise, 0 at whole numbers and
// within -1..1, smooth between them.
public static class PerlinNoise
{
	static float Gradient(int cell)
	{
		unchecked
		{
			int h = cell * 374761393;
			h = (h ^ (h >> 13)) * 1274126177;
			h ^= h >> 16;
			return (h & 0xffff) / 32767.5f - 1f;
		}
	}

	public static float noise(float x)
	{
		int i = (int)System.Math.Floor(x);
		float f = x - i;
		float fade = f * f * f * (f * (f * 6 - 15) + 10);
		float a = Gradient(i) * f, b = Gradient(i + 1) * (f - 1);
		return 2 * (a + (b - a) * fade);
	}
}
