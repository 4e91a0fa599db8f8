using System;

namespace libmech.net;

/// <summary>
/// Rule tables used by the battle value calculations.
/// </summary>
public static class GameRules
{
    /// <summary>
    /// Target movement modifier for hexes moved: 0-2 give 0, 3-4 1, 5-6 2, 7-9 3, 10-17 4,
    /// 18-24 5, 25 and more 6.
    /// </summary>
    public static int DefensiveSpeedModifier(int hexes)
    {
        if (hexes <= 2) return 0;
        if (hexes <= 4) return 1;
        if (hexes <= 6) return 2;
        if (hexes <= 9) return 3;
        if (hexes <= 17) return 4;
        if (hexes <= 24) return 5;
        return 6;
    }

    /// <summary>
    /// ((SF - 5) / 10 + 1) ^ 1.2, rounded to two places. A speed factor of 5 gives 1.
    /// </summary>
    public static float SpeedFactorMultiplier(int speedFactor)
    {
        return (float)Math.Round(Math.Pow((speedFactor - 5) / 10.0 + 1, 1.2), 2);
    }

    static readonly float[,] skillMultipliers =
    {
        { 2.42f, 2.31f, 2.21f, 2.10f, 1.93f, 1.75f, 1.68f, 1.59f, 1.50f },
        { 2.21f, 2.11f, 2.02f, 1.92f, 1.76f, 1.60f, 1.54f, 1.46f, 1.38f },
        { 1.93f, 1.85f, 1.76f, 1.68f, 1.54f, 1.40f, 1.35f, 1.28f, 1.21f },
        { 1.66f, 1.58f, 1.51f, 1.44f, 1.32f, 1.20f, 1.16f, 1.10f, 1.04f },
        { 1.38f, 1.32f, 1.26f, 1.20f, 1.10f, 1.00f, 0.95f, 0.90f, 0.85f },
        { 1.31f, 1.19f, 1.13f, 1.08f, 0.99f, 0.90f, 0.86f, 0.81f, 0.77f },
        { 1.24f, 1.12f, 1.07f, 1.02f, 0.94f, 0.85f, 0.81f, 0.77f, 0.72f },
        { 1.17f, 1.06f, 1.01f, 0.96f, 0.88f, 0.80f, 0.76f, 0.72f, 0.68f },
        { 1.10f, 0.99f, 0.95f, 0.90f, 0.83f, 0.75f, 0.71f, 0.68f, 0.64f }
    };

    /// <summary>
    /// The pilot skill table: rows gunnery 0-8, columns piloting 0-8. Gunnery 4 / piloting 5 is 1.
    /// </summary>
    public static float BVSkillMultiplier(int gunnery, int piloting)
    {
        return skillMultipliers[gunnery, piloting];
    }
}
