using System;
using System.Collections.Generic;

namespace libmech.net;

/// <summary>
/// Engine kinds. Saved by name in the engine XML; the lists and tables live in the extension
/// block below so that callers can write EngineType.AllTypes and Type.EngineWeight(rating).
/// </summary>
public enum EngineType { Fusion, XL, Light, CompactFusion, ICE, Cell, Fission }

public static class EngineTypeTables
{
    static readonly List<EngineType> allTypes = new((EngineType[])Enum.GetValues(typeof(EngineType)));

    static readonly List<EngineType> clanTypes = new() { EngineType.Fusion, EngineType.XL, EngineType.ICE, EngineType.Cell };

    /// <summary>
    /// Standard fusion weight by rating, in steps of 5 from 10 to 400.
    /// </summary>
    static readonly decimal[] fusionWeights =
    {
        0.5m, 0.5m, 0.5m, 0.5m, 1m, 1m, 1m, 1m, 1.5m, 1.5m, 1.5m, 2m, 2m, 2m, 2.5m, 2.5m,
        3m, 3m, 3m, 3.5m, 3.5m, 4m, 4m, 4m, 4.5m, 4.5m, 5m, 5m, 5.5m, 5.5m, 6m, 6m, 6m,
        7m, 7m, 7.5m, 7.5m, 8m, 8.5m, 8.5m, 9m, 9.5m, 10m, 10m, 10.5m, 11m, 11.5m, 12m,
        12.5m, 13m, 13.5m, 14m, 14.5m, 15.5m, 16m, 16.5m, 17.5m, 18m, 19m, 19.5m, 20.5m,
        21.5m, 22.5m, 23.5m, 24.5m, 25.5m, 27m, 28.5m, 29.5m, 31.5m, 33m, 34.5m, 36.5m,
        38.5m, 41m, 43.5m, 46m, 49m, 52.5m
    };

    extension(EngineType type)
    {
        public static IList<EngineType> AllTypes => allTypes;

        /// <summary>
        /// The IS gets every engine, the Clan Fusion, XL, ICE and Cell. Any other tech base throws.
        /// </summary>
        public static IList<EngineType> MechTypes(TechBase tech)
        {
            if (tech == TechBase.IS)
                return allTypes;
            if (tech == TechBase.Clan)
                return clanTypes;
            throw new ArgumentException("Bogus Tech Level");
        }

        /// <summary>
        /// Slots the engine fills, as DefaultCrits places them: six in the centre torso (three for
        /// compact fusion) plus two (Light, Clan XL) or three (IS XL) in each side torso.
        /// </summary>
        public static int EngineCrits(EngineType engine, TechBase tech)
        {
            switch (engine)
            {
                case EngineType.XL:
                    return tech == TechBase.IS ? 12 : 10;
                case EngineType.Light:
                    return 10;
                case EngineType.CompactFusion:
                    return 3;
                default:
                    return 6;
            }
        }

        /// <summary>
        /// The standard fusion weight for the rating (rounded up to the table's step of 5) times
        /// the type's factor, rounded up to the half ton.
        /// </summary>
        public decimal EngineWeight(int rating)
        {
            int index = (Math.Min(Math.Max(rating, 10), 400) + 4) / 5 - 2;
            decimal factor = type switch
            {
                EngineType.XL => 0.5m,
                EngineType.Light => 0.75m,
                EngineType.CompactFusion => 1.5m,
                EngineType.ICE => 2m,
                EngineType.Cell => 1.2m,
                EngineType.Fission => 1.75m,
                _ => 1m
            };
            return Math.Ceiling(fusionWeights[index] * factor * 2) / 2;
        }
    }
}
