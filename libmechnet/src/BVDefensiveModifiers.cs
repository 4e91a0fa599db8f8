/*
 * Pairs a label with an integer modifier; BattleValueAudit adds these up to get its extra
 * defensive modifier total.
 */
namespace libmech.net;

public class BVDefensiveModifiers
{
    public BVDefensiveModifiers(string text, int modifier)
    {
        ModifierText = text;
        Modifier = modifier;
    }

    public string ModifierText { get; set; }

    public int Modifier { get; set; }
}
